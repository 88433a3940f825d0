/*
 * Archives the XML documents and any exception from one transmitter call to disk, under a
 * directory read from a local-machine registry key. SaveReports reads the settings, gets a report
 * name from BuildReportName, and writes each document that is present. In archive mode zero each
 * one becomes a separate read-only file in a per-report folder; in any other mode each becomes an
 * entry in a single read-only zip archive. BuildReportName joins the local time, the kind, markers
 * from the request and an outcome read from the response. Exceptions are turned into nested XML by
 * WriteException, and any failure surfaces as a TransmitterLoggingException.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.XPath;
using BrimeTra;
using BrimeTra.Utils;
using BrimeTra.Utils.Zip;
using BrimeTra.Utils.Zlib;

internal sealed class ReportArchiver
{
	/// <summary>
	/// Names the operation behind a report and is written into the report name. The two
	/// GetResultFrom kinds pick a different reply file name, and DeclareSalaryLocal picks a
	/// different result file name.
	/// </summary>
	internal enum ReportKind : int
	{
		DeclareSalary,
		DeclareSalaryLocal,
		GetStatusFromDeclareSalary,
		GetResultFromDeclareSalary,
		SynchronizeContract,
		SynchronizeContractLocal,
		GetStatusFromSynchronizeContract,
		GetResultFromSynchronizeContract
	}

	/// <summary>
	/// Each document argument may be null. A document is written only when it also has a root
	/// element, while error is written whenever it is non-null. The timestamp is used only in the
	/// report name.
	/// </summary>
	internal static void SaveReports(XmlDocument request, XmlDocument signedRequest,
		XmlDocument reply, ReportArchiver.ReportKind kind, DateTime timestamp, XmlDocument result,
		XmlDocument response, Exception error)
	{
		try
		{
			// The key path is the transmitter registry path plus a fixed suffix. If the key is
			// missing, archiving is turned off and the method returns without raising an error.
			Microsoft.Win32.RegistryKey settingsKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
				BrimeTra.Transmitter4.GetRegistryPath() + StringDecryptor.ResolveString(1891796648));
			if (settingsKey == null)
			{
				return;
			}
			// A missing or non-string directory value raises TransmitterLoggingException directly,
			// so the catch below rethrows it unchanged.
			string directory = settingsKey.GetValue(StringDecryptor.ResolveString(1891796609)) as string;
			if (directory == null)
			{
				throw new TransmitterLoggingException(StringDecryptor.ResolveString(1891796594));
			}
			// Environment variables in the stored path are expanded, so %TEMP%\Reports becomes the
			// current temporary folder followed by Reports.
			directory = System.Environment.ExpandEnvironmentVariables(directory);
			// The registry value must be stored as an integer. Zero selects loose files in a
			// folder; any other value selects a zip archive.
			int archiveMode = (int)settingsKey.GetValue(StringDecryptor.ResolveString(1891774275));
			if (!System.IO.Directory.Exists(directory))
			{
				System.IO.Directory.CreateDirectory(directory);
			}
			// The same name serves as the folder name in mode zero and as the archive's base name
			// in the other modes.
			string reportName = ReportArchiver.BuildReportName(request, kind, timestamp, response,
				StringDecryptor.ResolveString(1891796506), error);
			// When every input is null there is nothing to archive. The base folder has already
			// been created by this point.
			if (result == null && response == null && request == null && signedRequest == null && reply == null && error == null)
			{
				return;
			}
			if (archiveMode == 0)
			{
				// A document with no root element counts as absent, so the report folder is
				// created only when at least one file will be written into it.
				if (request != null && request.DocumentElement != null || signedRequest != null && signedRequest
					.DocumentElement != null || reply != null && reply.DocumentElement
					 != null || result != null && result.DocumentElement != null || response
					 != null && response.DocumentElement != null || error != null)
				{
					string reportDirectory = System.IO.Path.Combine(directory, reportName);
					// If the folder already exists this call does nothing, so reports that end up
					// with the same name share one folder.
					System.IO.Directory.CreateDirectory(reportDirectory);
					if (request != null && request.DocumentElement != null)
					{
						string requestPath = System.IO.Path.Combine(reportDirectory, StringDecryptor.ResolveString(1891796495
							));
						SoapDumper.SaveToFile(request, requestPath);
						// Each file is marked read-only and archive as soon as it is saved.
						System.IO.File.SetAttributes(requestPath, System.IO.FileAttributes
							.ReadOnly | System.IO.FileAttributes.Archive);
					}
					if (signedRequest != null && signedRequest.DocumentElement != null)
					{
						string signedRequestPath = System.IO.Path.Combine(reportDirectory, StringDecryptor.ResolveString(1891797497
							));
						SoapDumper.SaveToFile(signedRequest, signedRequestPath);
						System.IO.File.SetAttributes(signedRequestPath, System.IO.FileAttributes
							.ReadOnly | System.IO.FileAttributes.Archive);
					}
					if (reply != null && reply.DocumentElement != null)
					{
						// Reports from the result-fetching kinds save the reply under a different
						// file name; the zip branch applies the same rule.
						string replyFileName = kind == ReportArchiver.ReportKind.GetResultFromDeclareSalary
							|| kind == ReportArchiver.ReportKind.GetResultFromSynchronizeContract
							? StringDecryptor.ResolveString(1891797441) : StringDecryptor.ResolveString(1891797480);
						string replyPath = System.IO.Path.Combine(reportDirectory, replyFileName);
						SoapDumper.SaveToFile(reply, replyPath);
						System.IO.File.SetAttributes(replyPath, System.IO.FileAttributes
							.ReadOnly | System.IO.FileAttributes.Archive);
					}
					if (result != null && result.DocumentElement != null)
					{
						// Only DeclareSalaryLocal uses the alternative result file name.
						string resultPath = System.IO.Path.Combine(reportDirectory, kind == ReportArchiver.ReportKind.DeclareSalaryLocal
							 ? StringDecryptor.ResolveString(1891797420) : StringDecryptor.ResolveString(1891797426));
						SoapDumper.SaveToFile(result, resultPath);
						System.IO.File.SetAttributes(resultPath, System.IO.FileAttributes
							.ReadOnly | System.IO.FileAttributes.Archive);
					}
					if (response != null && response.DocumentElement != null)
					{
						string responsePath = System.IO.Path.Combine(reportDirectory, StringDecryptor.ResolveString(1891797379)
							);
						SoapDumper.SaveToFile(response, responsePath);
						System.IO.File.SetAttributes(responsePath, System.IO.FileAttributes
							.ReadOnly | System.IO.FileAttributes.Archive);
					}
					if (error != null)
					{
						string errorPath = System.IO.Path.Combine(reportDirectory, StringDecryptor.ResolveString(1891797369
							));
						// The exception is written as XML, and the stream is closed before the
						// file attributes are set.
						using (System.IO.FileStream errorStream = new System.IO.FileStream(errorPath, System.IO.FileMode
							.Create, System.IO.FileAccess.Write))
						{
							ReportArchiver.WriteException(errorStream, error);
						}
						System.IO.File.SetAttributes(errorPath, System.IO.FileAttributes
							.ReadOnly | System.IO.FileAttributes.Archive);
					}
				}
			}
			else
			{
				// Uses the same presence test as folder mode, so no archive is created when there
				// is nothing to add.
				if (request != null && request.DocumentElement != null || signedRequest != null && signedRequest.
					DocumentElement != null || reply != null && reply.DocumentElement != 
					null || result != null && result.DocumentElement != null || response != null
					 && response.DocumentElement != null || error != null)
				{
					//Create a new ZipFile
					using (ZipFile zip = new ZipFile())
					{
						// These streams are disposed only in the finally block, so every entry's
						// source stays open until Save has run.
						System.Collections.Generic.List<System.IO.MemoryStream> streams = new 
							System.Collections.Generic.List<System.IO.MemoryStream>();
						try
						{
							zip.CompressionLevel = CompressionLevel.BestCompression;
							if (request != null && request.DocumentElement != null)
							{
								System.IO.MemoryStream requestStream = new System.IO.MemoryStream
									();
								SoapDumper.SaveToStream(request, requestStream);
								//Set position to the beginning of the Stream so
								// it's saved
								requestStream.Position = 0;
								// Entry names match the folder-mode file names, so both layouts
								// contain the same set of names.
								zip.AddEntry(StringDecryptor.ResolveString(1891796495), StringDecryptor.ResolveString(1891797338), requestStream
									);
								//Make sure you keep track of the MemoryStreams
								// created so they can be disposed off properly
								streams.Add(requestStream);
							}
							if (signedRequest != null && signedRequest.DocumentElement != null)
							{
								System.IO.MemoryStream signedRequestStream = new System.IO.MemoryStream
									();
								SoapDumper.SaveToStream(signedRequest, signedRequestStream);
								signedRequestStream.Position = 0;
								zip.AddEntry(StringDecryptor.ResolveString(1891797497), StringDecryptor.ResolveString(1891797338), signedRequestStream
									);
								streams.Add(signedRequestStream);
							}
							if (reply != null && reply.DocumentElement != null)
							{
								System.IO.MemoryStream replyStream = new System.IO.MemoryStream
									();
								SoapDumper.SaveToStream(reply, replyStream);
								replyStream.Position = 0;
								string replyFileName = kind == ReportArchiver.ReportKind.GetResultFromDeclareSalary
									|| kind == ReportArchiver.ReportKind.GetResultFromSynchronizeContract
									? StringDecryptor.ResolveString(1891797441) : StringDecryptor.ResolveString(1891797480);
								zip.AddEntry(replyFileName, StringDecryptor.ResolveString(1891797338), replyStream);
								streams.Add(replyStream);
							}
							if (result != null && result.DocumentElement != null)
							{
								System.IO.MemoryStream resultStream = new System.IO.MemoryStream
									();
								SoapDumper.SaveToStream(result, resultStream);
								resultStream.Position = 0;
								zip.AddEntry(kind == ReportArchiver.ReportKind.DeclareSalaryLocal ? StringDecryptor.ResolveString(
									1891797420) : StringDecryptor.ResolveString(1891797426), StringDecryptor.ResolveString(1891797338)
									, resultStream);
								streams.Add(resultStream);
							}
							if (response != null && response.DocumentElement != null)
							{
								System.IO.MemoryStream responseStream = new System.IO.MemoryStream
									();
								SoapDumper.SaveToStream(response, responseStream);
								responseStream.Position = 0;
								zip.AddEntry(StringDecryptor.ResolveString(1891797379), StringDecryptor.ResolveString(1891797338), responseStream
									);
								streams.Add(responseStream);
							}
							if (error != null)
							{
								System.IO.MemoryStream errorStream = new System.IO.MemoryStream
									();
								// The exception goes through the same XML writer as in folder
								// mode, but into memory.
								ReportArchiver.WriteException(errorStream, error);
								errorStream.Position = 0;
								zip.AddEntry(StringDecryptor.ResolveString(1891797369), StringDecryptor.ResolveString(1891797338), errorStream
									);
								streams.Add(errorStream);
							}
							// A fixed fallback user name is used when no Windows identity is
							// available.
							string userName = StringDecryptor.ResolveString(1891797314);
							WindowsIdentity identity = WindowsIdentity.GetCurrent();
							if (identity != null)
							{
								userName = identity.Name;
							}
							// The archive comment records the current UTC time, a fixed text, the
							// machine name and the user name.
							zip.Comment = string.Format(StringDecryptor.ResolveString(1891797300),
								System.DateTime.UtcNow.ToString(StringDecryptor.ResolveString(1891797194)),
								StringDecryptor.ResolveString(1891797164),
								Environment.MachineName,
								userName);
							// The archive sits directly in the base folder, named after the report
							// with a fixed extension added.
							string archivePath = System.IO.Path.Combine(directory, reportName) + StringDecryptor.ResolveString(1891797130
								);
							// Save and the attribute change run only when at least one entry was
							// added.
							if (zip.Entries.Count > 0)
							{
								zip.Save(archivePath);
								System.IO.File.SetAttributes(archivePath, System.IO.FileAttributes
									.ReadOnly | System.IO.FileAttributes.Archive);
							}
						}
						finally
						{
							foreach (System.IO.MemoryStream stream in streams)
							{
								stream.Dispose();
							}
						}
					}
				}
			}
		}
		catch (Exception ex)
		{
			// Exceptions that are already of the logging type, such as the missing-directory case,
			// pass through unchanged.
			if (ex is TransmitterLoggingException)
			{
				throw;
			}
			// Every other failure, whether from the registry, the file system or the zip code, is
			// wrapped with its message and kept as the inner exception.
			throw new TransmitterLoggingException(string.Format(StringDecryptor.ResolveString(1891797119), ex.Message
				), ex);
		}
	}

	/// <summary>
	/// Builds a new XmlDocument by writing through an XPathNavigator. It writes one processing
	/// instruction and then the exception tree, and saves the result to stream through SoapDumper.
	/// </summary>
	private static void WriteException(Stream stream, Exception error)
	{
		XmlDocument document = new XmlDocument();
		XPathNavigator navigator = document.CreateNavigator();
		if (navigator != null)
		{
			// The appended nodes join the document only when this writer is closed, so the using
			// block must end before the save below.
			using (XmlWriter writer = navigator.AppendChild())
			{
				writer.WriteProcessingInstruction(StringDecryptor.ResolveString(1891772826), StringDecryptor.ResolveString(1891797047
					));
				ReportArchiver.WriteExceptionElement(writer, error);
			}
		}
		SoapDumper.SaveToStream(document, stream);
	}

	/// <summary>
	/// Writes one element per exception, named after its type, holding a message child. When there
	/// is an inner exception it adds a wrapper child with the same structure, built recursively.
	/// For example, an IOException wrapping a FormatException nests a System.FormatException
	/// element inside the wrapper within System.IO.IOException.
	/// </summary>
	private static void WriteExceptionElement(XmlWriter writer, Exception error)
	{
		// EncodeLocalName escapes characters that are not valid in XML names, such as the + in
		// nested type names.
		writer.WriteStartElement(XmlConvert.EncodeLocalName(error.GetType().FullName));
		writer.WriteStartElement(StringDecryptor.ResolveString(1891797010));
		writer.WriteString(error.Message);
		writer.WriteEndElement();
		if (error.InnerException != null)
		{
			writer.WriteStartElement(StringDecryptor.ResolveString(1891796996));
			ReportArchiver.WriteExceptionElement(writer, error.InnerException);
			writer.WriteEndElement();
		}
		// Closes the type element opened first, so start and end calls stay balanced at every
		// depth.
		writer.WriteEndElement();
	}

	/// <summary>
	/// Appends, in order: the timestamp as local time, the kind, the request markers, one outcome
	/// marker, and the suffix.
	/// </summary>
	private static string BuildReportName(XmlDocument request, ReportArchiver.ReportKind kind, DateTime timestamp, XmlDocument response, string suffix
		, Exception error)
	{
		StringBuilder name = new StringBuilder();
		name.Append(timestamp.ToLocalTime().ToString(StringDecryptor.ResolveString(1891798015)));
		name.AppendFormat(StringDecryptor.ResolveString(1891797969), kind);
		if (request != null)
		{
			// A document without a name table gets a new one. The response lookups below bind the
			// same three prefixes.
			XmlNamespaceManager requestNamespaces = new XmlNamespaceManager(request.NameTable ?? new NameTable());
			requestNamespaces.AddNamespace(StringDecryptor.ResolveString(1891797958), StringDecryptor.ResolveString(1891797965));
			requestNamespaces.AddNamespace(StringDecryptor.ResolveString(1891797899), StringDecryptor.ResolveString(1891797873));
			requestNamespaces.AddNamespace(StringDecryptor.ResolveString(1891797798), StringDecryptor.ResolveString(1891796279));
			// Whether this node is present decides which of two markers is appended.
			if (request.SelectSingleNode(StringDecryptor.ResolveString(1891797804), requestNamespaces) != null)
			{
				name.Append(StringDecryptor.ResolveString(1891797767));
			}
			else
			{
				name.Append(StringDecryptor.ResolveString(1891797771));
			}
			// When the group node or its name child is missing, only a comma is appended in place
			// of the name field.
			XmlNode groupNode = request.SelectSingleNode(StringDecryptor.ResolveString(1891797759), requestNamespaces);
			if (groupNode != null)
			{
				XmlNode nameNode = groupNode.SelectSingleNode(StringDecryptor.ResolveString(1891797716), requestNamespaces);
				if (nameNode != null)
				{
					// Request values pass through SanitizeFileName before they go into a path. The
					// identifier is added only when a name was found.
					name.AppendFormat(StringDecryptor.ResolveString(1891797969), ReportArchiver.SanitizeFileName(nameNode.InnerText));
					XmlNode idNode = request.SelectSingleNode(StringDecryptor.ResolveString(1891797696), requestNamespaces);
					if (idNode != null)
					{
						name.AppendFormat(StringDecryptor.ResolveString(1891797679), ReportArchiver.SanitizeFileName(idNode.InnerText));
					}
				}
				else
				{
					name.Append(',');
				}
			}
			else
			{
				name.Append(',');
			}
		}
		if (response != null)
		{
			XmlNamespaceManager responseNamespaces = new XmlNamespaceManager(response.NameTable ?? new NameTable
				());
			responseNamespaces.AddNamespace(StringDecryptor.ResolveString(1891797958), StringDecryptor.ResolveString(1891797965));
			responseNamespaces.AddNamespace(StringDecryptor.ResolveString(1891797899), StringDecryptor.ResolveString(1891797873));
			responseNamespaces.AddNamespace(StringDecryptor.ResolveString(1891797798), StringDecryptor.ResolveString(1891796279));
			// A success node gives the error marker if an exception was passed. Otherwise it gives
			// a success marker, plus an extra marker when a certain child is present.
			XmlNode successNode = response.SelectSingleNode(StringDecryptor.ResolveString(1891797651), responseNamespaces);
			if (successNode != null)
			{
				if (error != null)
				{
					name.Append(StringDecryptor.ResolveString(1891797621));
				}
				else
				{
					name.Append(StringDecryptor.ResolveString(1891797624));
					if (successNode.SelectSingleNode(StringDecryptor.ResolveString(1891797608), responseNamespaces) != null)
					{
						name.Append(StringDecryptor.ResolveString(1891797576));
					}
				}
			}
			else
			{
				// A failure node's state text is compared with three known values, each with its
				// own marker. An unknown or missing state gets one shared marker.
				XmlNode failureNode = response.SelectSingleNode(StringDecryptor.ResolveString(1891797542), responseNamespaces);
				if (failureNode != null)
				{
					XmlNode stateNode = failureNode.SelectSingleNode(StringDecryptor.ResolveString(1891797507), responseNamespaces);
					if (stateNode != null)
					{
						string state = stateNode.InnerText;
						if (state == StringDecryptor.ResolveString(1891798501))
						{
							name.Append(StringDecryptor.ResolveString(1891798462));
						}
						else if (state == StringDecryptor.ResolveString(1891798482))
						{
							name.Append(StringDecryptor.ResolveString(1891798443));
						}
						else if (state == StringDecryptor.ResolveString(1891798478))
						{
							name.Append(StringDecryptor.ResolveString(1891798407));
						}
						else
						{
							name.Append(StringDecryptor.ResolveString(1891798391));
						}
					}
					else
					{
						name.Append(StringDecryptor.ResolveString(1891798391));
					}
				}
				else
				{
					// When neither node is found, or there is no response at all, the error marker
					// is used if an exception was passed; otherwise a default marker is used.
					if (error != null)
					{
						name.Append(StringDecryptor.ResolveString(1891797621));
					}
					else
					{
						name.Append(StringDecryptor.ResolveString(1891798394));
					}
				}
			}
		}
		else
		{
			if (error != null)
			{
				name.Append(StringDecryptor.ResolveString(1891797621));
			}
			else
			{
				name.Append(StringDecryptor.ResolveString(1891798394));
			}
		}
		// SaveReports always passes the same fixed suffix.
		name.AppendFormat(StringDecryptor.ResolveString(1891798368), suffix);
		return name.ToString();
	}

	private static string SanitizeFileName(string value)
	{
		// Fixes the replacement character as an underscore.
		return ReportArchiver.ReplaceInvalidFileNameChars(value, '_');
	}

	/// <summary>
	/// Builds a regular expression from the platform's invalid file-name characters and replaces
	/// each match with one replacement character. It then trims surrounding whitespace. The pattern
	/// is rebuilt on every call.
	/// </summary>
	private static string ReplaceInvalidFileNameChars(string value, char replacement)
	{
		string pattern = Regex.Replace(string.Format(StringDecryptor.ResolveString(1891798362), new string(Path.GetInvalidFileNameChars
			())), StringDecryptor.ResolveString(1891798350), StringDecryptor.ResolveString(1891798350));
		return Regex.Replace(value, pattern, new string(replacement, 1)).Trim();
	}
}
