/*
 * Writes the XML documents and any exception of one exchange to a logging folder named in the
 * machine registry. The output is either separate read-only files in a new subfolder or one
 * read-only zip archive, chosen by the DefaultLogging value. SaveReports reads the registry and
 * asks _formatDocument for a base name built from the time, the ReportKind and details found in
 * the request and result documents. It then saves each document that has a root element.
 * _writeException and _writeExceptionToDoc turn an exception chain into a small XML document that
 * is saved alongside the other files. Failures surface as TransmitterLoggingException, except a
 * missing registry key, which skips logging silently.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Microsoft.Win32;
using System.IO;
using BrimeTra;
using BrimeTra.Utils.Zip;
using XPath=System.Xml.XPath;
using Principal=System.Security.Principal;


internal sealed class ReportWriter
{
	/// <summary>
	/// Names the kind of exchange being logged; its member name appears in the generated folder or
	/// archive name, and DeclareSalaryLocal and the two GetResultFrom kinds change which entry
	/// names are used.
	/// </summary>
	internal enum ReportKind
	{
		DeclareSalary,
		DeclareSalaryLocal,
		GetStatusFromDeclareSalary,
		GetResultFromDeclareSalary,
		DeclareMonthTotal,
		DeclareMonthTotalLocal,
		GetStatusFromDeclareMonthTotal,
		GetResultFromDeclareMonthTotal,
		GetDialog,
		GetDialogResponse,
		ReplyDialog,
		ReplyDialogResponse,
	};

	/// <summary>
	/// Saves whichever of the five documents and the exception are present; null arguments and
	/// documents without a root element are skipped, and nothing at all is written when all are
	/// missing.
	/// </summary>
	internal static void SaveReports(
		XmlDocument aRequestDoc,
		XmlDocument aResponseDoc,
		XmlDocument aMESRequestDoc,
		ReportKind aLoggingType,
		DateTime aNow,
		XmlDocument aResultDoc,
		XmlDocument aResultMESDoc,
		Exception aException)
	{
		// Values
		string lPath, lName, lDate, lZipPath;
		bool lIsToZip, lHasContent;
		int lDefaultLogging;
		RegistryKey lOpenKey;

		// Every failure inside is handled by the catch below, so callers see a
		// TransmitterLoggingException that keeps the original as inner exception.
		try
		{
			// Opened without the writable flag, so the logging values are only read here.
			lOpenKey = Registry.LocalMachine.OpenSubKey( Transmitter5.GetMachineRegistryPath() + "\\Logging" );

			// Try to load data according default key
			if ( lOpenKey == null )
			{
				// Do nothing, no logging possible
				return;
			}

			// LogPath must be a string value; a missing value or one of another type gives null
			// through the as-cast and stops with a logging exception.
			lName = lOpenKey.GetValue( "LogPath" ) as string;

			if ( lName == null )
			{
				throw new TransmitterLoggingException( "Ohne weitere Angaben kann der Pfad des Logging nicht ermittelt werden." );
			}

			// Environment variables written into the stored path are expanded before the path is
			// used.
			lPath = System.Environment.ExpandEnvironmentVariables( lName );
			// Zero writes loose files and any other number writes one zip archive; a missing or
			// non-integer value makes the cast throw, and the catch below wraps that.
			lDefaultLogging = (int) lOpenKey.GetValue( "DefaultLogging" );

			// If directory not found -> create then
			if ( !Directory.Exists( lPath ) )
			{
				// CreateDirectory also creates any missing parent folders on the way.
				Directory.CreateDirectory( lPath );
			}

			// Create filename base
			lDate = _formatDocument( aRequestDoc, aLoggingType, aNow, aResultMESDoc, StringDecryptor.GetString( -1958930033 ), aException );

			// If have stuff to log
			if ( aResultDoc != null || aResultMESDoc != null || aRequestDoc != null || aResponseDoc != null || aMESRequestDoc != null || aException != null )
			{
				lIsToZip = lDefaultLogging != 0;

				// Only documents with a root element count as content, so an empty XmlDocument on
				// its own produces neither a folder nor an archive.
				lHasContent =
					( aRequestDoc != null && aRequestDoc.DocumentElement != null ) ||
					( aResponseDoc != null && aResponseDoc.DocumentElement != null ) ||
					( aMESRequestDoc != null && aMESRequestDoc.DocumentElement != null ) ||
					( aResultDoc != null && aResultDoc.DocumentElement != null ) ||
					( aResultMESDoc != null && aResultMESDoc.DocumentElement != null ) ||
					aException != null;

				// Loose-file mode: a subfolder named after the base name receives one file per
				// present document.
				if ( !lIsToZip )
				{
					if ( lHasContent )
					{
						lZipPath = Path.Combine( lPath, lDate );

						// If the folder already exists, CreateDirectory leaves it and its contents
						// in place.
						Directory.CreateDirectory( lZipPath );

						if ( aRequestDoc != null && aRequestDoc.DocumentElement != null )
						{
							string lReqPath = Path.Combine( lZipPath, StringDecryptor.GetString( -1958930024 ) );
							XmlDocumentExtensions.SaveToFile( aRequestDoc, lReqPath );
							// Each saved file is marked read-only and archive, like every other
							// output of this method.
							File.SetAttributes( lReqPath, FileAttributes.ReadOnly | FileAttributes.Archive );
						}

						if ( aResponseDoc != null && aResponseDoc.DocumentElement != null )
						{
							string lResponsePath = Path.Combine( lZipPath, StringDecryptor.GetString( -1958930066 ) );
							XmlDocumentExtensions.SaveToFile( aResponseDoc, lResponsePath );
							File.SetAttributes( lResponsePath, FileAttributes.ReadOnly | FileAttributes.Archive );
						}

						if ( aMESRequestDoc != null && aMESRequestDoc.DocumentElement != null )
						{
							// For the two GetResultFrom kinds the MES request document gets a
							// different file name than for all other kinds; the zip branch makes
							// the same choice.
							string lResultPath = Path.Combine(
								lZipPath,
								aLoggingType == ReportKind.GetResultFromDeclareSalary || aLoggingType == ReportKind.GetResultFromDeclareMonthTotal ?
								StringDecryptor.GetString( -1958930090 ) : StringDecryptor.GetString( -1958930111 )
							);

							XmlDocumentExtensions.SaveToFile( aMESRequestDoc, lResultPath );
							File.SetAttributes( lResultPath, FileAttributes.ReadOnly | FileAttributes.Archive );
						}

						if ( aResultDoc != null && aResultDoc.DocumentElement != null )
						{
							// DeclareSalaryLocal gives the result document its own file name,
							// while every other kind shares a second name.
							string
								lResultMESPath = Path.Combine(
								lZipPath,
								aLoggingType == ReportKind.DeclareSalaryLocal ?
								StringDecryptor.GetString( -1958930115 ) :
								StringDecryptor.GetString( -1958930137 )
							);

							XmlDocumentExtensions.SaveToFile( aResultDoc, lResultMESPath );
							File.SetAttributes( lResultMESPath, FileAttributes.ReadOnly | FileAttributes.Archive );
						}

						if ( aResultMESDoc != null && aResultMESDoc.DocumentElement != null )
						{
							string lMESReqPath = Path.Combine( lZipPath, StringDecryptor.GetString( -1958930156 ) );

							XmlDocumentExtensions.SaveToFile( aResultMESDoc, lMESReqPath );
							File.SetAttributes( lMESReqPath, FileAttributes.ReadOnly | FileAttributes.Archive );
						}

						if ( aException != null )
						{
							string lExceptionPath = Path.Combine( lZipPath, StringDecryptor.GetString( -1958930194 ) );
							// FileMode.Create truncates an existing file of the same name before
							// the exception XML is written.
							using ( FileStream lFileStream = new FileStream( lExceptionPath, FileMode.Create, FileAccess.Write ) )
							{
								_writeException( lFileStream, aException );
							}

							File.SetAttributes( lExceptionPath, FileAttributes.ReadOnly | FileAttributes.Archive );
						}
					}
				}
				else if ( lHasContent )
				{
					// Zip mode: each document is serialised into its own memory stream and added
					// as an entry under the same name the loose-file branch uses.
					using ( ZipFile lZipFile = new ZipFile() )
					{
						// The streams are collected so they stay open until after Save and are
						// then disposed in the finally block, whether saving succeeded or threw.
						List<MemoryStream> lStreams = new List<MemoryStream>();

						try
						{
							lZipFile.CompressionLevel = BrimeTra.Utils.Zlib.CompressionLevel.BestCompression;

							if ( aRequestDoc != null && aRequestDoc.DocumentElement != null )
							{
								MemoryStream lReqStream = new MemoryStream();
								XmlDocumentExtensions.SaveToStream( aRequestDoc, lReqStream );
								// Rewind after writing so the entry's data starts at the first
								// written byte.
								lReqStream.Position = 0;
								lZipFile.AddEntry( StringDecryptor.GetString( -1958930024 ), StringDecryptor.GetString( -1958930225 ), lReqStream );
								lStreams.Add( lReqStream );
							}

							if ( aResponseDoc != null && aResponseDoc.DocumentElement != null )
							{
								MemoryStream lResponseStream = new MemoryStream();
								XmlDocumentExtensions.SaveToStream( aResponseDoc, lResponseStream );
								lResponseStream.Position = 0;
								lZipFile.AddEntry( StringDecryptor.GetString( -1958930066 ), StringDecryptor.GetString( -1958930225 ), lResponseStream );
								lStreams.Add( lResponseStream );
							}

							if ( aMESRequestDoc != null && aMESRequestDoc.DocumentElement != null )
							{
								MemoryStream lResultStream = new MemoryStream();
								XmlDocumentExtensions.SaveToStream( aMESRequestDoc, lResultStream );
								lResultStream.Position = 0;
								lZipFile.AddEntry(
									aLoggingType == ReportKind.GetResultFromDeclareSalary || aLoggingType == ReportKind.GetResultFromDeclareMonthTotal ?
									StringDecryptor.GetString( -1958930090 ) : StringDecryptor.GetString( -1958930111 ),
									StringDecryptor.GetString( -1958930225 ),
									lResultStream
								);
								lStreams.Add( lResultStream );
							}

							if ( aResultDoc != null && aResultDoc.DocumentElement != null )
							{
								MemoryStream lResultMESStream = new MemoryStream();
								XmlDocumentExtensions.SaveToStream( aResultDoc, lResultMESStream );
								lResultMESStream.Position = 0;
								lZipFile.AddEntry(
									aLoggingType == ReportKind.DeclareSalaryLocal ?
									StringDecryptor.GetString( -1958930115 ) :
									StringDecryptor.GetString( -1958930137 ),
									StringDecryptor.GetString( -1958930225 ),
									lResultMESStream
								);
								lStreams.Add( lResultMESStream );
							}

							if ( aResultMESDoc != null && aResultMESDoc.DocumentElement != null )
							{
								MemoryStream lMESReqStream = new MemoryStream();
								XmlDocumentExtensions.SaveToStream( aResultMESDoc, lMESReqStream );
								lMESReqStream.Position = 0;
								lZipFile.AddEntry( StringDecryptor.GetString( -1958930156 ), StringDecryptor.GetString( -1958930225 ), lMESReqStream );
								lStreams.Add( lMESReqStream );
							}

							if ( aException != null )
							{
								MemoryStream lExceptionStream = new MemoryStream();
								_writeException( lExceptionStream, aException );
								lExceptionStream.Position = 0;
								lZipFile.AddEntry( StringDecryptor.GetString( -1958930194 ), StringDecryptor.GetString( -1958930225 ), lExceptionStream );
								lStreams.Add( lExceptionStream );
							}

							// Archive comment with time, machine and user
							string lUserName = StringDecryptor.GetString( -1958930217 );
							// The current Windows account supplies the user name for the archive
							// comment; the fallback string stays when no identity is returned.
							Principal.WindowsIdentity lIdentity = Principal.WindowsIdentity.GetCurrent();

							if ( lIdentity != null )
							{
								lUserName = lIdentity.Name;
							}

							// The comment combines the current UTC time, a fixed text, the machine
							// name and the user name through a format string.
							lZipFile.Comment = string.Format(
								StringDecryptor.GetString( -1958930267 ),
								DateTime.UtcNow.ToString( StringDecryptor.GetString( -1958930337 ) ),
								StringDecryptor.GetString( -1958930371 ),
								System.Environment.MachineName,
								lUserName
							);

							// The archive sits beside the loose-file folders, named from the same
							// base name plus an extension string.
							string lZipFileName = Path.Combine( lPath, lDate ) + StringDecryptor.GetString( -1958930401 );

							if ( lZipFile.Entries.Count > 0 )
							{
								lZipFile.Save( lZipFileName );
								File.SetAttributes( lZipFileName, FileAttributes.ReadOnly | FileAttributes.Archive );
							}
						}
						finally
						{
							// Runs even when Save throws, so no memory stream outlives the call.
							foreach ( MemoryStream lStream in lStreams )
							{
								lStream.Dispose();
							}
						}
					}
				}
			}
		}
		catch ( System.Exception lE )
		{
			// Logging exceptions raised above, such as the missing LogPath, pass through
			// unchanged; anything else is wrapped with its message in the German text and kept as
			// inner exception.
			if ( lE is TransmitterLoggingException )
			{
				throw;
			}
			else
			{
				throw new TransmitterLoggingException(
					string.Format( "Beim Loggen sind folgende Probleme aufgetreten: {0}", lE.Message ),
					lE
				);
			}
		}

		return;
	}

	/// <summary>
	/// Serialises an exception chain into a fresh XmlDocument and saves it to the given stream; the
	/// caller owns and closes that stream.
	/// </summary>
	private static void _writeException( Stream aStream, Exception aException )
	{
		// Values
		XmlDocument lExceptionDoc;
		XPath.XPathNavigator lNavigator;

		lExceptionDoc = new XmlDocument();
		lNavigator = lExceptionDoc.CreateNavigator();

		if ( lNavigator != null )
		{
			// The navigator's writer appends under the empty document, and disposing it at the end
			// of the using block completes those nodes before the document is saved.
			using ( XmlWriter lWriter = lNavigator.AppendChild() )
			{
				// The xml processing instruction with version 1.0 is written first so the saved
				// document carries a declaration.
				lWriter.WriteProcessingInstruction( "xml", "version=\"1.0\"" );
				_writeExceptionToDoc( lWriter, aException );
			}
		}

		XmlDocumentExtensions.SaveToStream( lExceptionDoc, aStream );

		return;
	}

	/// <summary>
	/// Writes one element per exception, named after its type, holding a Message element and, when
	/// present, an InnerException element that nests the next exception by recursion; a chain of
	/// three exceptions gives three nested levels.
	/// </summary>
	private static void _writeExceptionToDoc( XmlWriter aWriter, Exception aException )
	{
		// EncodeLocalName escapes characters not allowed in an XML name: for a nested type
		// Outer+Inner the '+' becomes _x002B_, while a dotted name such as System.IO.IOException
		// passes unchanged.
		aWriter.WriteStartElement( XmlConvert.EncodeLocalName( aException.GetType().FullName ) );
		aWriter.WriteStartElement( "Message" );

		aWriter.WriteString( aException.Message );
		aWriter.WriteEndElement();

		if ( aException.InnerException != null )
		{
			aWriter.WriteStartElement( "InnerException" );
			_writeExceptionToDoc( aWriter, aException.InnerException );
			aWriter.WriteEndElement();
		}

		aWriter.WriteEndElement();

		return;
	}

	/// <summary>
	/// Builds the base name for the log folder or archive: local time as yyyy_MM_dd_HHmmss, then
	/// '_' and the ReportKind member name, then the declaration kind and sender identifier from the
	/// request, then a status part from the result document, and last the suffix.
	/// </summary>
	private static string _formatDocument(
		XmlDocument aRequestDoc,
		ReportKind aLoggingType,
		DateTime aNow,
		XmlDocument aResultMESDoc,
		string aSuffix,
		Exception aException
	)
	{
		// Values
		StringBuilder lStringBuilder;
		XmlNamespaceManager lRequestNSManager;
		XmlNode hTmpNode;
		XmlNamespaceManager lAnswerNSManager;

		lStringBuilder = new StringBuilder();

		// ToLocalTime leaves a local value unchanged and treats an unspecified kind as UTC.
		lStringBuilder.Append( aNow.ToLocalTime().ToString( "yyyy_MM_dd_HHmmss" ) );

		// Formatting the enum gives its member name, so ReportKind.DeclareMonthTotal adds
		// _DeclareMonthTotal.
		lStringBuilder.AppendFormat( "_{0}", aLoggingType );

		if ( aRequestDoc != null )
		{
			// Reusing the document's name table lets the registered prefixes resolve against the
			// same atomised names the document uses.
			lRequestNSManager = new XmlNamespaceManager( ( aRequestDoc.NameTable == null ) ? new NameTable() : aRequestDoc.NameTable );
			lRequestNSManager.AddNamespace( "sd", "http://www.brirelio.ch/schema/sd/20090330/Main" );
			lRequestNSManager.AddNamespace( "Absender", "http://www.ech.ch/xmlns/eCH-0058/4" );
			lRequestNSManager.AddNamespace( "pfm", "http://www.efd.admin.ch/xmlns/eCH-0196/2" );
			lRequestNSManager.AddNamespace( "bpr", "http://www.brirelio.ch/schema/sd/20090330/SubmissionPrincipalRequest" );

			// Any request without a declarationSalary element under request, even one without a
			// root element, is labelled a month total declaration.
			if ( aRequestDoc.SelectSingleNode( "/sd:request/sd:declarationSalary", lRequestNSManager ) != null )
			{
				lStringBuilder.Append( "_SalaryDeclaration" );
			}
			else
			{
				lStringBuilder.Append( "_MonthTotalDeclaration" );
			}

			hTmpNode = aRequestDoc.SelectSingleNode( "/sd:request/sd:header/Absender:Absender", lRequestNSManager );

			if ( hTmpNode != null )
			{
				// Values
				XmlNode hSubNode;

				// The sender's UID part is passed through _formatFilename so characters that
				// cannot appear in a file name are replaced with underscores.
				hSubNode = hTmpNode.SelectSingleNode( "Absender:Identifikation/pfm:UID/pfm:UIDBrancheAndMwst", lRequestNSManager );

				if ( hSubNode != null )
				{
					lStringBuilder.AppendFormat( "_{0}", _formatFilename( hSubNode.InnerText ) );

					hSubNode = aRequestDoc.SelectSingleNode( "Absender:Identifikation/pfm:UID/pfm:UIDOrganisationId", lRequestNSManager );
					if ( hSubNode != null )
					{
						lStringBuilder.AppendFormat( StringDecryptor.GetString( -1958930949 ), _formatFilename( hSubNode.InnerText ) );
					}
				}
				else
				{
					lStringBuilder.Append( ',' );
				}
			}
			else
			{
				lStringBuilder.Append( ',' );
			}
		}

		if ( aResultMESDoc != null )
		{
			lAnswerNSManager = new XmlNamespaceManager( ( aResultMESDoc.NameTable == null ) ? new NameTable() : aResultMESDoc.NameTable );
			lAnswerNSManager.AddNamespace( "sd", "http://www.brirelio.ch/schema/sd/20090330/Main" );
			lAnswerNSManager.AddNamespace( "Absender", "http://www.ech.ch/xmlns/eCH-0058/4" );
			lAnswerNSManager.AddNamespace( "pfm", "http://www.efd.admin.ch/xmlns/eCH-0196/2" );
			lAnswerNSManager.AddNamespace( "bpr", "http://www.brirelio.ch/schema/sd/20090330/SubmissionPrincipalRequest" );

			// A Status element marks a processed result: an exception still forces the _ERROR
			// label; otherwise a status label is added, plus a second one when Status holds a
			// nested result element.
			XmlNode lTmpNode = aResultMESDoc.SelectSingleNode( "/sd:result/sd:Status", lAnswerNSManager );
			if ( lTmpNode != null )
			{
				if ( aException != null )
				{
					lStringBuilder.Append( "_ERROR" );
				}
				else
				{
					lStringBuilder.Append( StringDecryptor.GetString( -1958931024 ) );

					if ( lTmpNode.SelectSingleNode( "sd:result", lAnswerNSManager ) != null )
					{
						lStringBuilder.Append( StringDecryptor.GetString( -1958931104 ) );
					}
				}
			}
			else
			{
				// Without Status, an Error element with a Code picks one of three labels by exact
				// match of the code text, and any other code or a missing Code gets the same
				// fallback label.
				hTmpNode = aResultMESDoc.SelectSingleNode( "/sd:result/sd:Error", lAnswerNSManager );

				if ( hTmpNode != null )
				{
					// Values
					XmlNode lSubNode;

					lSubNode = hTmpNode.SelectSingleNode( "sd:Code", lAnswerNSManager );

					if ( lSubNode != null )
					{
						string lCode = lSubNode.InnerText;

						if ( lCode == StringDecryptor.GetString( -1958931149 ) )
						{
							lStringBuilder.Append( StringDecryptor.GetString( -1958931224 ) );
						}
						else if ( lCode == StringDecryptor.GetString( -1958931196 ) )
						{
							lStringBuilder.Append( StringDecryptor.GetString( -1958931203 ) );
						}
						else if ( lCode == StringDecryptor.GetString( -1958931176 ) )
						{
							lStringBuilder.Append( StringDecryptor.GetString( -1958931247 ) );
						}
						else
						{
							lStringBuilder.Append( StringDecryptor.GetString( -1958931295 ) );
						}
					}
					else
					{
						lStringBuilder.Append( StringDecryptor.GetString( -1958931295 ) );
					}
				}
				else if ( aException != null )
				{
					lStringBuilder.Append( "_ERROR" );
				}
				else
				{
					lStringBuilder.Append( "_UNKNOWN" );
				}
			}
		}
		else if ( aException != null )
		{
			// With no result document the name only records whether an exception occurred.
			lStringBuilder.Append( "_ERROR" );
		}
		else
		{
			lStringBuilder.Append( "_UNKNOWN" );
		}

		// The suffix is inserted through a format string, so its separator and position come from
		// that string.
		lStringBuilder.AppendFormat( StringDecryptor.GetString( -1958931274 ), aSuffix );

		return lStringBuilder.ToString();
	}

	/// <summary>
	/// Shorthand that uses an underscore as the replacement character.
	/// </summary>
	private static string _formatFilename( string aFilename )
	{
		return _formatFilename( aFilename, '_' );
	}

	/// <summary>
	/// Builds a regex character class from every invalid file name character, passes it through a
	/// further Regex.Replace, then replaces each match in aFilename with aReplacement.
	/// </summary>
	private static string _formatFilename( string aFilename, char aReplacement )
	{
		string lPattern = Regex.Replace(
			string.Format( "[{0}]", new string( Path.GetInvalidFileNameChars() ) ),
			StringDecryptor.GetString( -1958931304 ),
			StringDecryptor.GetString( -1958931304 ) );

		// Trim runs after the replacement, so leading or trailing white space in the identifier
		// does not reach the file name.
		return Regex.Replace( aFilename, lPattern, new string( aReplacement, 1 ) ).Trim();
	}
}
