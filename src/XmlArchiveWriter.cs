/*
 * Archives the XML documents of one transmission step, and optionally an exception, under a
 * directory read from a LocalMachine registry key. SaveDocuments and SaveAllDocuments forward to
 * WriteArchive. WriteArchive reads the directory and a mode value and builds one name with
 * BuildArchiveName. Mode 0 saves each document that has a root element as a read-only file in a
 * subfolder of that name; any other mode packs them into one zip file named after it. Exceptions
 * become XML through WriteExceptionDocument, and any failure leaves WriteArchive as a
 * TransmitterLoggingException.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Principal;
using System.Xml;
using Microsoft.Win32;

using BrimeTra.Utils.Zip;

internal sealed class XmlArchiveWriter
{
	/// <summary>
	/// The step is formatted into the archive name, and DeclareSalaryLocal also picks a different
	/// name for the response document in both modes.
	/// </summary>
	internal enum DeclarationStep
	{
		DeclareSalaryLocal,
		DeclareSalary,
		DeclareSalaryDeferred,
		GetStatusFromDeferredDeclaration
	}

	/// <summary>
	/// Passes neither a wrapped response nor an error, so BuildArchiveName always takes its
	/// no-response, no-error branch for the status part of these names.
	/// </summary>
	internal static void SaveDocuments(XmlDocument myRequest, DeclarationStep par, DateTime startDateTimeUTC, XmlDocument myResponse)
	{
		XmlArchiveWriter.WriteArchive(myRequest, null, null, par, startDateTimeUTC, myResponse, null, null);
	}

	/// <summary>
	/// Passes every document but never an exception; an error file, and the error marker in the
	/// name, need a direct WriteArchive call.
	/// </summary>
	internal static void SaveAllDocuments(XmlDocument myRequest, XmlDocument mySoapRequest, XmlDocument mySoapResponse, XmlArchiveWriter.DeclarationStep par, DateTime startDateTimeUTC, XmlDocument myResponse, XmlDocument myWrappedResponse)
	{
		XmlArchiveWriter.WriteArchive(myRequest, mySoapRequest, mySoapResponse, par, startDateTimeUTC, myResponse, myWrappedResponse, null);
	}

	/// <summary>
	/// If the registry key is absent, the method returns without writing anything. If the key
	/// exists but has no directory string, it throws TransmitterLoggingException directly, without
	/// wrapping.
	/// </summary>
	internal static void WriteArchive(XmlDocument myRequest, XmlDocument mySoapRequest, XmlDocument mySoapResponse, XmlArchiveWriter.DeclarationStep par, DateTime startDateTimeUTC, XmlDocument myResponse, XmlDocument myWrappedResponse, Exception err)
	{
		try
		{
			RegistryKey registryKey= null;
			registryKey= Registry.LocalMachine;
			registryKey= registryKey.OpenSubKey(BrimeTra.Transmitter4.GetRegistryPath() + ResourceStrings.GetString(862008287));
			if (registryKey != null)
			{
				string text= registryKey.GetValue(ResourceStrings.GetString(862008104)) as string;
				if (text == null)
				{
					throw new BrimeTra.TransmitterLoggingException(ResourceStrings.GetString(862008121));
				}
				// The unboxing cast requires the mode value to be stored as an integer; a missing
				// or differently typed value throws here, and the catch wraps that failure.
				int num= (int)registryKey.GetValue(ResourceStrings.GetString(862034715));
				if (!Directory.Exists(text))
				{
					Directory.CreateDirectory(text);
				}
				// The name is derived from myWrappedResponse, not myResponse, so the
				// response-based markers depend only on the wrapped response.
				string text2= XmlArchiveWriter.BuildArchiveName(myRequest, par, startDateTimeUTC, myWrappedResponse, ResourceStrings.GetString(862008145), err);
				if (myResponse != null || myWrappedResponse != null || myRequest != null || mySoapRequest != null || mySoapResponse != null || err != null)
				{
					if (num == 0)
					{
						// This runs only when at least one document has a root element or an error
						// is given, so documents without roots create no folder and no file.
						if (myRequest != null && myRequest.DocumentElement != null || (mySoapRequest != null && mySoapRequest.DocumentElement != null || (mySoapResponse != null && mySoapResponse.DocumentElement != null || (myResponse != null && myResponse.DocumentElement != null || (myWrappedResponse != null && myWrappedResponse.DocumentElement != null || err != null)))))
						{
							string text3= Path.Combine(text, text2);
							// CreateDirectory does nothing if the folder already exists. Each
							// saved file is then marked ReadOnly and Archive.
							Directory.CreateDirectory(text3);
							if (myRequest != null && myRequest.DocumentElement != null)
							{
								string text4= Path.Combine(text3, ResourceStrings.GetString(862007974));
								myRequest.Save(text4);
								File.SetAttributes(text4, FileAttributes.ReadOnly | FileAttributes.Archive);
							}
							if (mySoapRequest != null && mySoapRequest.DocumentElement != null)
							{
								string text5= Path.Combine(text3, ResourceStrings.GetString(862007984));
								mySoapRequest.Save(text5);
								File.SetAttributes(text5, FileAttributes.ReadOnly | FileAttributes.Archive);
							}
							if (mySoapResponse != null && mySoapResponse.DocumentElement != null)
							{
								string text6= Path.Combine(text3, ResourceStrings.GetString(862007967));
								mySoapResponse.Save(text6);
								File.SetAttributes(text6, FileAttributes.ReadOnly | FileAttributes.Archive);
							}
							if (myResponse != null && myResponse.DocumentElement != null)
							{
								string text7= Path.Combine(text3, par == XmlArchiveWriter.DeclarationStep.DeclareSalaryLocal ? ResourceStrings.GetString(862008050) : ResourceStrings.GetString(862008040));
								myResponse.Save(text7);
								File.SetAttributes(text7, FileAttributes.ReadOnly | FileAttributes.Archive);
							}
							if (myWrappedResponse != null && myWrappedResponse.DocumentElement != null)
							{
								string text8= Path.Combine(text3, ResourceStrings.GetString(862008025));
								myWrappedResponse.Save(text8);
								File.SetAttributes(text8, FileAttributes.ReadOnly | FileAttributes.Archive);
							}
							if (err != null)
							{
								string text9= Path.Combine(text3, ResourceStrings.GetString(862007871));
								// The using block closes the stream before the attributes are set
								// on the finished file.
								using (var fileStream= new FileStream(text9, FileMode.Create, FileAccess.Write))
								{
									XmlArchiveWriter.WriteExceptionDocument(fileStream, err);
									fileStream.Close();
								}
								File.SetAttributes(text9, FileAttributes.ReadOnly | FileAttributes.Archive);
							}
						}
					}
					else if (myRequest != null && myRequest.DocumentElement != null || (mySoapRequest != null && mySoapRequest.DocumentElement != null || (mySoapResponse != null && mySoapResponse.DocumentElement != null || (myResponse != null && myResponse.DocumentElement != null || (myWrappedResponse != null && myWrappedResponse.DocumentElement != null || err != null)))))
					{
						// Zip mode builds every entry from an in-memory stream and writes the
						// archive only once, at the end.
						using (var zipFile= new ZipFile())
						{
							zipFile.CompressionLevel= BrimeTra.Utils.Zlib.CompressionLevel.BestCompression;
							if (myRequest != null && myRequest.DocumentElement != null)
							{
								MemoryStream memoryStream= new MemoryStream();
								myRequest.Save(memoryStream);
								// Save leaves the stream positioned at its end, so rewinding lets
								// the entry read the whole document; every entry below does the
								// same.
								memoryStream.Position= 0L;
								zipFile.AddEntry(ResourceStrings.GetString(862007974), ResourceStrings.GetString(862007808), memoryStream);
							}
							if (mySoapRequest != null && mySoapRequest.DocumentElement != null)
							{
								MemoryStream memoryStream2= new MemoryStream();
								mySoapRequest.Save(memoryStream2);
								memoryStream2.Position= 0L;
								zipFile.AddEntry(ResourceStrings.GetString(862007984), ResourceStrings.GetString(862007808), memoryStream2);
							}
							if (mySoapResponse != null && mySoapResponse.DocumentElement != null)
							{
								MemoryStream memoryStream3= new MemoryStream();
								mySoapResponse.Save(memoryStream3);
								memoryStream3.Position= 0L;
								zipFile.AddEntry(ResourceStrings.GetString(862007967), ResourceStrings.GetString(862007808), memoryStream3);
							}
							if (myResponse != null && myResponse.DocumentElement != null)
							{
								MemoryStream memoryStream4= new MemoryStream();
								myResponse.Save(memoryStream4);
								memoryStream4.Position= 0L;
								zipFile.AddEntry(par == XmlArchiveWriter.DeclarationStep.DeclareSalaryLocal ? ResourceStrings.GetString(862008050) : ResourceStrings.GetString(862008040), ResourceStrings.GetString(862007808), memoryStream4);
							}
							if (myWrappedResponse != null && myWrappedResponse.DocumentElement != null)
							{
								MemoryStream memoryStream5= new MemoryStream();
								myWrappedResponse.Save(memoryStream5);
								memoryStream5.Position= 0L;
								zipFile.AddEntry(ResourceStrings.GetString(862008025), ResourceStrings.GetString(862007808), memoryStream5);
							}
							if (err != null)
							{
								MemoryStream memoryStream6= new MemoryStream();
								XmlArchiveWriter.WriteExceptionDocument(memoryStream6, err);
								memoryStream6.Position= 0L;
								zipFile.AddEntry(ResourceStrings.GetString(862007871), ResourceStrings.GetString(862007808), memoryStream6);
							}
							string text10= ResourceStrings.GetString(862007832);
							// The zip comment records the UTC save time, a fixed resource string,
							// the machine name and the Windows account name, or a fixed fallback
							// string when no identity is returned.
							WindowsIdentity current= WindowsIdentity.GetCurrent();
							if (current != null)
							{
								text10= current.Name;
							}
							zipFile.Comment= string.Format(ResourceStrings.GetString(862007914), new object[]
							{
								DateTime.UtcNow.ToString(ResourceStrings.GetString(862010769)),
								ResourceStrings.GetString(862010867),
								Environment.MachineName,
								text10
							});
							// The zip path is the folder-mode subfolder path plus a suffix, and it
							// is saved only if at least one entry was added.
							string text11= Path.Combine(text, text2) + ResourceStrings.GetString(862010833);
							if (zipFile.Entries.Count > 0)
							{
								zipFile.Save(text11);
								File.SetAttributes(text11, FileAttributes.ReadOnly | FileAttributes.Archive);
							}
						}
					}
				}
			}
		}
		catch (Exception innerException)
		{
			// A TransmitterLoggingException passes through unchanged, so the missing-directory
			// error is not wrapped twice. Any other failure, from the registry, IO or the zip, is
			// wrapped with the original as InnerException.
			if (innerException is BrimeTra.TransmitterLoggingException)
			{
				throw;
			}
			throw new BrimeTra.TransmitterLoggingException(ResourceStrings.GetString(862010662), innerException);
		}
	}

	/// <summary>
	/// Builds a complete XML document for err, made of a processing instruction followed by
	/// WriteException's nested elements, and saves it to the caller's stream.
	/// </summary>
	private static void WriteExceptionDocument(Stream errfs, Exception err)
	{
		var xmlDocument= new XmlDocument();
		var xPathNavigator= xmlDocument.CreateNavigator();
		if (xPathNavigator != null)
		{
			// Disposing the writer commits the appended nodes to xmlDocument, so Save must come
			// after this block.
			using (XmlWriter xmlWriter= xPathNavigator.AppendChild())
			{
				xmlWriter.WriteProcessingInstruction(ResourceStrings.GetString(862035394), ResourceStrings.GetString(862010625));
				XmlArchiveWriter.WriteException(xmlWriter, err);
			}
		}
		xmlDocument.Save(errfs);
	}

	/// <summary>
	/// Recursive. Each exception becomes an element named after its type, holding a message element
	/// and, when an inner exception exists, a wrapper element around that exception's element. An
	/// exception with two nested inner exceptions therefore yields three nested type elements.
	/// </summary>
	private static void WriteException(XmlWriter writer, Exception err)
	{
		// EncodeLocalName escapes characters that are not allowed in XML names, so a nested type
		// such as Outer+Inner still gives a valid element name.
		writer.WriteStartElement(XmlConvert.EncodeLocalName(err.GetType().FullName));
		writer.WriteStartElement(ResourceStrings.GetString(862010748));
		writer.WriteString(err.Message);
		writer.WriteEndElement();
		if (err.InnerException != null)
		{
			writer.WriteStartElement(ResourceStrings.GetString(862010702));
			XmlArchiveWriter.WriteException(writer, err.InnerException);
			writer.WriteEndElement();
		}
		writer.WriteEndElement();
	}

	/// <summary>
	/// The name is built in a fixed order: local start time, step, the parts read from the request,
	/// the status part from the response or error, and then pseudo. Every format string and XPath
	/// expression comes from ResourceStrings.
	/// </summary>
	private static string BuildArchiveName(XmlDocument myRequest, XmlArchiveWriter.DeclarationStep par, DateTime startDateTimeUTC, XmlDocument myResponse, string pseudo, Exception err)
	{
		var stringBuilder= new StringBuilder();
		// The UTC start time is converted to local time before formatting, so the name follows the
		// machine's clock.
		stringBuilder.Append(startDateTimeUTC.ToLocalTime().ToString(ResourceStrings.GetString(862010713)));
		stringBuilder.AppendFormat(ResourceStrings.GetString(862010555), par);
		if (myRequest != null)
		{
			// The request and response lookups register the same three prefixes, so the resource
			// XPath expressions resolve against either document.
			var manager= new XmlNamespaceManager(myRequest.NameTable??new NameTable());
			manager.AddNamespace(ResourceStrings.GetString(862010544), ResourceStrings.GetString(862010503));
			manager.AddNamespace(ResourceStrings.GetString(862010565), ResourceStrings.GetString(862010587));
			manager.AddNamespace(ResourceStrings.GetString(862010384), ResourceStrings.GetString(862007768));
			XmlNode xmlNode= myRequest.SelectSingleNode(ResourceStrings.GetString(862010470), manager);
			if (xmlNode != null)
			{
				stringBuilder.Append(ResourceStrings.GetString(862010481));
			}
			else
			{
				stringBuilder.Append(ResourceStrings.GetString(862010437));
			}
			// If this node or its child is missing, only a comma is appended. Otherwise the
			// child's text, plus an optional further request value, is cleaned by MakeSafeFileName
			// before going into the name.
			XmlNode xmlNode2= myRequest.SelectSingleNode(ResourceStrings.GetString(862010457), manager);
			if (xmlNode2 != null)
			{
				XmlNode xmlNode3= xmlNode2.SelectSingleNode(ResourceStrings.GetString(862011326), manager);
				if (xmlNode3 != null)
				{
					stringBuilder.AppendFormat(ResourceStrings.GetString(862010555), XmlArchiveWriter.MakeSafeFileName(xmlNode3.InnerText));
					XmlNode xmlNode4= myRequest.SelectSingleNode(ResourceStrings.GetString(862011274), manager);
					if (xmlNode4 != null)
					{
						stringBuilder.AppendFormat(ResourceStrings.GetString(862011369), XmlArchiveWriter.MakeSafeFileName(xmlNode4.InnerText));
					}
				}
				else
				{
					stringBuilder.Append(',');
				}
			}
			else
			{
				stringBuilder.Append(',');
			}
		}
		// The status part is chosen in this order. If the first response node exists, the error
		// marker is used when err is set; otherwise one marker is used, plus an extra one if a
		// child node is present. Failing that, the second node's child text is matched against
		// three values, with a fallback marker for no match or no child, and err is not consulted
		// there. If neither node is found, or there is no response, the error marker or the
		// default marker is used.
		if (myResponse != null)
		{
			var manager2= new XmlNamespaceManager(myResponse.NameTable??new NameTable());
			manager2.AddNamespace(ResourceStrings.GetString(862010544), ResourceStrings.GetString(862010503));
			manager2.AddNamespace(ResourceStrings.GetString(862010565), ResourceStrings.GetString(862010587));
			manager2.AddNamespace(ResourceStrings.GetString(862010384), ResourceStrings.GetString(862007768));
			XmlNode xmlNode5= myResponse.SelectSingleNode(ResourceStrings.GetString(862011389), manager2);
			if (xmlNode5 != null)
			{
				if (err != null)
				{
					stringBuilder.Append(ResourceStrings.GetString(862011359));
				}
				else
				{
					stringBuilder.Append(ResourceStrings.GetString(862011346));
					XmlNode xmlNode6= xmlNode5.SelectSingleNode(ResourceStrings.GetString(862011170), manager2);
					if (xmlNode6 != null)
					{
						stringBuilder.Append(ResourceStrings.GetString(862011138));
					}
				}
			}
			else
			{
				XmlNode xmlNode7= myResponse.SelectSingleNode(ResourceStrings.GetString(862011152), manager2);
				if (xmlNode7 != null)
				{
					XmlNode xmlNode8= xmlNode7.SelectSingleNode(ResourceStrings.GetString(862011213), manager2);
					if (xmlNode8 != null)
					{
						string text= xmlNode8.InnerText;
						if (text == ResourceStrings.GetString(862011055))
						{
							stringBuilder.Append(ResourceStrings.GetString(862011032));
						}
						else if (text == ResourceStrings.GetString(862011068))
						{
							stringBuilder.Append(ResourceStrings.GetString(862011109));
						}
						else if (text == ResourceStrings.GetString(862011016))
						{
							stringBuilder.Append(ResourceStrings.GetString(862011121));
						}
						else
						{
							stringBuilder.Append(ResourceStrings.GetString(862011073));
						}
					}
					else
					{
						stringBuilder.Append(ResourceStrings.GetString(862011073));
					}
				}
				else if (err != null)
				{
					stringBuilder.Append(ResourceStrings.GetString(862011359));
				}
				else
				{
					stringBuilder.Append(ResourceStrings.GetString(862011092));
				}
			}
		}
		else if (err != null)
		{
			stringBuilder.Append(ResourceStrings.GetString(862011359));
		}
		else
		{
			stringBuilder.Append(ResourceStrings.GetString(862011092));
		}
		stringBuilder.AppendFormat(ResourceStrings.GetString(862010922), pseudo);
		return stringBuilder.ToString();
	}

	private static string MakeSafeFileName(string orgString)
	{
		return XmlArchiveWriter.ReplaceInvalidFileNameChars(orgString, '_');
	}

	/// <summary>
	/// The pattern comes from placing every Path.GetInvalidFileNameChars character into a resource
	/// format string. Each match is replaced by the replacement character, and the result is
	/// trimmed, which removes leading and trailing whitespace as well.
	/// </summary>
	private static string ReplaceInvalidFileNameChars(string orgString, char replacement)
	{
		string pattern= System.Text.RegularExpressions.Regex.Replace(string.Format(ResourceStrings.GetString(862010932), new string(Path.GetInvalidFileNameChars())), ResourceStrings.GetString(862010888), ResourceStrings.GetString(862010888));
		return System.Text.RegularExpressions.Regex.Replace(orgString, pattern, new string(replacement, 1)).Trim();
	}
}
