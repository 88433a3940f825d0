/*
 * Saves the documents and any exception from one report operation for later inspection. Archive
 * reads a target directory and a mode flag from a registry subkey under HKLM and does nothing when
 * that subkey is absent. It builds a dump name from the local time, the operation and values found
 * in the input and log documents. Depending on the flag, it writes each present item as a
 * read-only file into a directory with that name, or packs them all into one zip archive.
 * SaveException and WriteExceptionRecursive turn an exception chain into nested XML. Failures
 * reach the caller as TransmitterException.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Microsoft.Win32;
using BrimeTra.Utils.Zip;
using BrimeTra.Utils.Zlib;

internal sealed class ReportArchiver {
	/// <summary>
	/// Each document counts only when it is non-null and has a root element; the exception counts
	/// when non-null. The output file names for outputDocument and outputDocumentClone depend on
	/// the operation.
	/// </summary>
	internal static void Archive(XmlDocument inputDocument, XmlDocument php_inputDocument, XmlDocument outputDocument, ReportKind operation, DateTime currentDateTime, XmlDocument outputDocumentClone, XmlDocument php_logEntry, Exception exception) {
		RegistryKey hklm = null;
		string resultPath = null;
		int saveInstanceDataTypeInDump = 0;
		try {

			// The subkey path is the key name from Transmitter3.GetKeyName plus a decoded suffix.
			// If that subkey is missing, the method returns quietly and nothing is archived.
			hklm = Registry.LocalMachine.OpenSubKey(BrimeTra.Transmitter3.GetKeyName() + StringDecoder.GetString(1540006523));
			if (hklm == null) {
				return;
			}

			// A missing path value throws TransmitterException, which the catch below rethrows
			// unchanged.
			resultPath = hklm.GetValue(StringDecoder.GetString(1540006498)) as string;
			if (resultPath == null) {
				throw new TransmitterException(StringDecoder.GetString(1540006493));
			}
			// Unboxing to int throws if the value is missing or not a DWORD; the catch then wraps
			// that exception in a TransmitterException.
			saveInstanceDataTypeInDump = (int) hklm.GetValue(StringDecoder.GetString(1539967822));
			if (!Directory.Exists(resultPath)) {
				Directory.CreateDirectory(resultPath);
			}


			// The dump name is built before the emptiness checks below, so it is computed even
			// when nothing ends up being saved.
			string dumpId = CreateDumpDirectoryName(inputDocument, operation, currentDateTime, php_logEntry, StringDecoder.GetString(1540009461), exception);

			// Returns when all six items are null; the next check also skips documents that exist
			// but have no root element.
			if (outputDocumentClone == null && php_logEntry == null && inputDocument == null && php_inputDocument == null && outputDocument == null && exception == null) {
				return;
			}

			if (inputDocument != null && inputDocument.DocumentElement != null || php_inputDocument != null && php_inputDocument.DocumentElement != null || outputDocument != null && outputDocument.DocumentElement != null || outputDocumentClone != null && outputDocumentClone.DocumentElement != null || (php_logEntry != null && php_logEntry.DocumentElement != null || exception != null)) {
				// A flag of 0 writes separate files into a per-dump directory; any other value
				// writes a single zip named after the dump.
				if (saveInstanceDataTypeInDump == 0) {

					string targetDirectory = Path.Combine(resultPath, dumpId);
					Directory.CreateDirectory(targetDirectory);
					string filename = null;
					if (inputDocument != null && inputDocument.DocumentElement != null) {
						filename = Path.Combine(targetDirectory, StringDecoder.GetString(1540009440));
						inputDocument.Save(filename);
						// Each file is marked read-only only after it has been fully written.
						File.SetAttributes(filename, FileAttributes.ReadOnly | FileAttributes.Archive);
					}
					if (php_inputDocument != null && php_inputDocument.DocumentElement != null) {
						filename = Path.Combine(targetDirectory, StringDecoder.GetString(1540009418));
						php_inputDocument.Save(filename);
						File.SetAttributes(filename, FileAttributes.ReadOnly | FileAttributes.Archive);
					}
					if (outputDocument != null && outputDocument.DocumentElement != null) {
						// GetResultFromSynchronizeContract and GetContributionsFromDeclareSalary
						// store the output under one decoded name; every other operation uses
						// another.
						filename = Path.Combine(targetDirectory, (operation == ReportKind.GetResultFromSynchronizeContract || operation == ReportKind.GetContributionsFromDeclareSalary ? StringDecoder.GetString(1540009378) : StringDecoder.GetString(1540009403)));
						outputDocument.Save(filename);
						File.SetAttributes(filename, FileAttributes.ReadOnly | FileAttributes.Archive);
					}

					if (outputDocumentClone != null && outputDocumentClone.DocumentElement != null) {
						// DeclareSalaryLocal stores the clone under a different decoded name from
						// all other operations.
						filename = Path.Combine(targetDirectory, (operation == ReportKind.DeclareSalaryLocal ? StringDecoder.GetString(1540009351) : StringDecoder.GetString(1540009373)));
						outputDocumentClone.Save(filename);
						File.SetAttributes(filename, FileAttributes.ReadOnly | FileAttributes.Archive);
					}

					if (php_logEntry != null && php_logEntry.DocumentElement != null) {
						filename = Path.Combine(targetDirectory, StringDecoder.GetString(1540009324));
						php_logEntry.Save(filename);
						File.SetAttributes(filename, FileAttributes.ReadOnly | FileAttributes.Archive);
					}
					if (exception != null) {
						filename = Path.Combine(targetDirectory, StringDecoder.GetString(1540009290));
						// FileMode.Create truncates any existing file with this name; the finally
						// block disposes the stream even if SaveException throws.
						FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
						try {
							SaveException(fs, exception);
							fs.Close();
						} finally {
							if (fs != null) ((IDisposable)(fs)).Dispose();
						}
						File.SetAttributes(filename, FileAttributes.ReadOnly | FileAttributes.Archive);
					}
				} else {
#pragma warning disable 612
					// Each present item is saved into its own MemoryStream and added as a zip
					// entry. The entry names match the loose-file names used above, and all
					// entries share the same decoded second argument.
					using (ZipFile zipFile = new ZipFile()) {
						zipFile.CompressionLevel = CompressionLevel.BestCompression;
						MemoryStream memInputStream;
						if (inputDocument != null && inputDocument.DocumentElement != null) {
							memInputStream = new MemoryStream();
							inputDocument.Save(memInputStream);
							// Save leaves the stream positioned at its end; rewinding lets the zip
							// read the document from its start rather than from the end.
							memInputStream.Position = 0;
							zipFile.AddEntry(StringDecoder.GetString(1540009440), StringDecoder.GetString(1540009269), memInputStream);
						}
						MemoryStream memPhpInputStream;
						if (php_inputDocument != null && php_inputDocument.DocumentElement != null) {
							memPhpInputStream = new MemoryStream();
							php_inputDocument.Save(memPhpInputStream);
							memPhpInputStream.Position = 0;
							zipFile.AddEntry(StringDecoder.GetString(1540009418), StringDecoder.GetString(1540009269), memPhpInputStream);
						}
						MemoryStream memOutputStream;
						if (outputDocument != null && outputDocument.DocumentElement != null) {
							memOutputStream = new MemoryStream();
							outputDocument.Save(memOutputStream);
							memOutputStream.Position = 0;
							zipFile.AddEntry((operation == ReportKind.GetResultFromSynchronizeContract || operation == ReportKind.GetContributionsFromDeclareSalary ? StringDecoder.GetString(1540009378) : StringDecoder.GetString(1540009403)), StringDecoder.GetString(1540009269), memOutputStream);
						}
						MemoryStream memOutputCloneStream;
						if (outputDocumentClone != null && outputDocumentClone.DocumentElement != null) {
							memOutputCloneStream = new MemoryStream();
							outputDocumentClone.Save(memOutputCloneStream);
							memOutputCloneStream.Position = 0;
							zipFile.AddEntry(operation == ReportKind.DeclareSalaryLocal ? StringDecoder.GetString(1540009351) : StringDecoder.GetString(1540009373), StringDecoder.GetString(1540009269), memOutputCloneStream);
						}
						MemoryStream memPhpLogEntryStream;
						if (php_logEntry != null && php_logEntry.DocumentElement != null) {
							memPhpLogEntryStream = new MemoryStream();
							php_logEntry.Save(memPhpLogEntryStream);
							memPhpLogEntryStream.Position = 0;
							zipFile.AddEntry(StringDecoder.GetString(1540009324), StringDecoder.GetString(1540009269), memPhpLogEntryStream);
						}
						MemoryStream memExceptionStream;
						if (exception != null) {
							memExceptionStream = new MemoryStream();
							SaveException(memExceptionStream, exception);
							memExceptionStream.Position = 0;
							zipFile.AddEntry(StringDecoder.GetString(1540009290), StringDecoder.GetString(1540009269), memExceptionStream);
						}
						// A decoded default name is used when the current Windows identity is
						// unavailable.
						string identityName = StringDecoder.GetString(1540009261);
						WindowsIdentity identity = WindowsIdentity.GetCurrent();
						if (identity != null) {
							identityName = identity.Name;
						}
						// The archive comment records the current UTC time in a decoded format, a
						// decoded constant, the machine name and the identity name.
						zipFile.Comment = string.Format(StringDecoder.GetString(1540009247), DateTime.UtcNow.ToString(StringDecoder.GetString(1540009124)), StringDecoder.GetString(1540009094), Environment.MachineName, identityName);
						string zipFileName = Path.Combine(resultPath, dumpId) + StringDecoder.GetString(1540009060);
						// The zip is written, and then marked read-only, only when it has at least
						// one entry.
						if (zipFile.Entries.Count > 0) {
							zipFile.Save(zipFileName);
							File.SetAttributes(zipFileName, FileAttributes.ReadOnly | FileAttributes.Archive);
						}
					}
#pragma warning restore 612
				}
			}
		} catch (Exception ex) {
			// A TransmitterException is rethrown as is. Any other exception, including I/O and
			// registry errors, is wrapped with a decoded message and kept as the inner exception.
			if (ex is TransmitterException) {
				throw;
			}
			throw new TransmitterException(StringDecoder.GetString(1540009043), ex);
		}
	}

	/// <summary>
	/// Builds the XML in memory through a navigator writer: a decoded processing instruction first,
	/// then the exception tree. The writer is disposed before Save so that its content is committed
	/// to the document.
	/// </summary>
	private static void SaveException(Stream stream, Exception ex) {
		XmlDocument xmlDocument = new XmlDocument();
		System.Xml.XPath.XPathNavigator xpathDocNav = xmlDocument.CreateNavigator();
		if (xpathDocNav != null) {
			using (XmlWriter xmlWriter = xpathDocNav.AppendChild()) {
				xmlWriter.WriteProcessingInstruction(StringDecoder.GetString(1539968407), StringDecoder.GetString(1540009012));
				WriteExceptionRecursive(xmlWriter, ex);
			}
		}
		xmlDocument.Save(stream);
	}

	private static void WriteExceptionRecursive(XmlWriter w, Exception ex) {
		// The element is named after the exception's full type name. EncodeLocalName escapes
		// characters that are not valid in XML names, such as '+' in nested type names; a name
		// like System.IO.IOException stays unchanged.
		w.WriteStartElement(XmlConvert.EncodeLocalName(ex.GetType().FullName));
		w.WriteStartElement(StringDecoder.GetString(1540008969));
		w.WriteString(ex.Message);
		w.WriteEndElement();
		// Each inner exception is nested inside a wrapper element below its outer one, so the XML
		// depth follows the length of the exception chain.
		if (ex.InnerException != null) {
			w.WriteStartElement(StringDecoder.GetString(1540009979));
			WriteExceptionRecursive(w, ex.InnerException);
			w.WriteEndElement();
		}
		w.WriteEndElement();
	}

	/// <summary>
	/// Concatenates, in order: the local time, the operation, an envelope marker, the establishment
	/// and employee values, a status marker taken from the log entry or the exception, and finally
	/// the suffix. Every part except the time and operation is chosen from a fixed set of decoded
	/// strings or from sanitized document text.
	/// </summary>
	private static string CreateDumpDirectoryName(XmlDocument inputDocument, ReportKind operation, DateTime currentDateTime, XmlDocument php_logEntry, string suffix, Exception exception) {
		StringBuilder filename = new StringBuilder();
		// ToLocalTime leaves a Local value unchanged and treats an Unspecified value as UTC, so
		// callers should pass UTC or Local times.
		DateTime localCurrentDateTime = currentDateTime.ToLocalTime();
		filename.Append(localCurrentDateTime.ToString(StringDecoder.GetString(1540009964)));
		filename.AppendFormat(StringDecoder.GetString(1540009934), operation);
		if (inputDocument != null) {
			// Falls back to a fresh NameTable when the document has none; the same three decoded
			// prefix bindings are registered here and for the log entry.
			XmlNamespaceManager xnm = new XmlNamespaceManager(inputDocument.NameTable ?? new NameTable());
			xnm.AddNamespace(StringDecoder.GetString(1540009925), StringDecoder.GetString(1540009906));
			xnm.AddNamespace(StringDecoder.GetString(1540009840), StringDecoder.GetString(1540009838));
			xnm.AddNamespace(StringDecoder.GetString(1540009765), StringDecoder.GetString(1540006202));
			XmlNode envelopeNode = inputDocument.SelectSingleNode(StringDecoder.GetString(1540009747), xnm);
			if (envelopeNode != null) {
				filename.Append(StringDecoder.GetString(1540009732));
			} else {
				filename.Append(StringDecoder.GetString(1540009712));
			}
			XmlNode messageNode = inputDocument.SelectSingleNode(StringDecoder.GetString(1540009708), xnm);
			// When the message node or establishment node is missing, a lone comma is appended in
			// place of the establishment and employee parts.
			if (messageNode != null) {
				XmlNode establishment = messageNode.SelectSingleNode(StringDecoder.GetString(1540009675), xnm);
				if (establishment != null) {
					filename.AppendFormat(StringDecoder.GetString(1540009934), SanitizeForFilename(establishment.InnerText));
					// The employee query runs against the whole input document, not against
					// messageNode.
					XmlNode employee = inputDocument.SelectSingleNode(StringDecoder.GetString(1540009663), xnm);
					if (employee != null) {
						filename.AppendFormat(StringDecoder.GetString(1540009628), SanitizeForFilename(employee.InnerText));
					}
				} else {
					filename.Append(',');
				}
			} else {
				filename.Append(',');
			}
		}
		if (php_logEntry != null) {
			XmlNamespaceManager logXnm = new XmlNamespaceManager(php_logEntry.NameTable ?? new NameTable());
			logXnm.AddNamespace(StringDecoder.GetString(1540009925), StringDecoder.GetString(1540009906));
			logXnm.AddNamespace(StringDecoder.GetString(1540009840), StringDecoder.GetString(1540009838));
			logXnm.AddNamespace(StringDecoder.GetString(1540009765), StringDecoder.GetString(1540006202));
			XmlNode resultNode = php_logEntry.SelectSingleNode(StringDecoder.GetString(1540009608), logXnm);
			// When a result node is present, an exception selects one marker; otherwise a success
			// marker is added, plus an extra decoded part if a further child is found.
			if (resultNode != null) {
				if (exception != null) {
					filename.Append(StringDecoder.GetString(1540009578));
				} else {
					filename.Append(StringDecoder.GetString(1540009575));
					if (resultNode.SelectSingleNode(StringDecoder.GetString(1540009559), logXnm) != null) {
						filename.Append(StringDecoder.GetString(1540009527));
					}
				}
			} else {
				XmlNode statusNode = php_logEntry.SelectSingleNode(StringDecoder.GetString(1540009509), logXnm);
				if (statusNode != null) {
					XmlNode stateNode = statusNode.SelectSingleNode(StringDecoder.GetString(1540008440), logXnm);
					if (stateNode != null) {
						string state = stateNode.InnerText;
						// State text is compared exactly. An unrecognised state and a missing
						// state node both get the same fallback marker.
						if (state == StringDecoder.GetString(1540008410)) {
							filename.Append(StringDecoder.GetString(1540008365));
						} else if (state == StringDecoder.GetString(1540008393)) {
							filename.Append(StringDecoder.GetString(1540008336));
						} else if (state == StringDecoder.GetString(1540008381)) {
							filename.Append(StringDecoder.GetString(1540008324));
						} else {
							filename.Append(StringDecoder.GetString(1540008308));
						}
					} else {
						filename.Append(StringDecoder.GetString(1540008308));
					}
				} else if (exception != null) {
					filename.Append(StringDecoder.GetString(1540009578));
				} else {
					filename.Append(StringDecoder.GetString(1540008289));
				}
			}
		} else if (exception != null) {
			filename.Append(StringDecoder.GetString(1540009578));
		} else {
			filename.Append(StringDecoder.GetString(1540008289));
		}
		// The caller's suffix is added last through a decoded format; Archive passes a decoded
		// constant.
		filename.AppendFormat(StringDecoder.GetString(1540008287), suffix);
		return filename.ToString();
	}

	private static string SanitizeForFilename(string str) {
		string result = str;
		// Invalid characters are replaced with '_' and the result is trimmed.
		return CleanFileName(result, '_');
	}

	private static string CleanFileName(string fileName, char replacementChar) {
		string fileNameA = fileName;
		// Inserts the characters from Path.GetInvalidFileNameChars into a decoded pattern. Each
		// regex match in the input is replaced by one replacementChar, and surrounding whitespace
		// is then trimmed.
		string sanitizeRegExp = Regex.Replace(String.Format(StringDecoder.GetString(1540008257), new string(Path.GetInvalidFileNameChars())), StringDecoder.GetString(1540008253), StringDecoder.GetString(1540008253));
		char replacementCharB = replacementChar;
		return Regex.Replace(fileNameA, sanitizeRegExp, new string(replacementCharB, 1)).Trim();
	}

	/// <summary>
	/// The operation is written into the dump name through a format string. Three of these values
	/// also change which file names the output documents are saved under.
	/// </summary>
	internal enum ReportKind {
		DeclareSalaryLocal = 0,
		DeclareSalary = 1,
		DeclareSalaryDeferred = 2,
		GetStatusFromDeclareSalaryDeferred = 3,
		SynchronizeContractLocal = 4,
		SynchronizeContract = 5,
		SynchronizeContractDeferred = 6,
		GetStatusFromSynchronizeContractDeferred = 7,
		GetContributionsFromDeclareSalary = 8,
		GetResultFromSynchronizeContract = 9,
	}
}

/// <summary>
/// Simple pair of a mandatory name and a value.
/// </summary>
internal sealed class NamedValue {
	/// <summary>
	/// Fixed at construction and never null, because the constructor rejects null.
	/// </summary>
	private string name;
	private string value;

	/// <summary>
	/// A null name throws ArgumentNullException; a null value is accepted and stored as is.
	/// </summary>
	public NamedValue(string name , string value) {
		if (name == null) {
			throw new ArgumentNullException(StringDecoder.GetString(1539977280));
		}
		this.name = name;
		this.value = value;
	}

	public string GetName() {
		return this.name;
	}

	protected string GetStoredValue() {
		return this.value;
	}

	/// <summary>
	/// This is the only way to change the value after construction; the name cannot be changed.
	/// </summary>
	protected void SetStoredValue(string value) {
		this.value = value;
	}

	public string GetValue() {
		return this.value;
	}
}
