/*
 * Appends batches of trace XML elements to a diagnostics file. Each batch is wrapped in one
 * element stamped with the UTC time and optional wrapper text. Every AppendEntries call takes the
 * configuration's writer lock, opens or creates the file, loads it into outputDoc, adds the new
 * element under the root element, rewrites the document from offset zero, and closes the file
 * again, so no stream stays open between calls. Errors inside the try block are written to the
 * event log instead of being thrown.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Collections.ObjectModel;
using System.Configuration;
using Microsoft.Web.Services3.Diagnostics;
using Microsoft.Web.Services3.Configuration;

internal sealed class SoapDiagnosticsLog
{
	private FileStream traceStream;
	private XmlDocument outputDoc;

	private static SoapDiagnosticsLog _instance = null;
	/// <summary>
	/// This default file name is resolved against the application base directory; GetInputPath
	/// overwrites it with the configured name when one is set.
	/// </summary>
	private string input = "wse3diagnostics.config";

	public SoapDiagnosticsLog()
	{

	}

	/// <summary>
	/// Lazily creates one shared instance. The constructor is public, so separate instances can
	/// still be made.
	/// </summary>
	public static SoapDiagnosticsLog GetInstance()
	{
		if (_instance == null) {
			_instance = new SoapDiagnosticsLog();
		}

		return _instance;
	}

	private string GetInputPath()
	{
		if (WebServicesConfiguration.DiagnosticsConfiguration.InputFileName != null) {
			input = WebServicesConfiguration.DiagnosticsConfiguration.InputFileName;
		}
		// A rooted name is used as given. If its root comes back empty, the location counts as
		// unknown and a configuration exception is thrown.
		if (Path.IsPathRooted(input)) {
			if (!String.IsNullOrEmpty(Path.GetPathRoot(input))) {
				return input;
			}

			throw new ConfigurationErrorsException(
				string.Format(CultureInfo.InvariantCulture,
				"Cannot determine diagnostics trace output location: '{0}'", input));
		}

		// A relative name, such as the default, becomes the base directory plus that name,
		// normalized by GetFullPath.
		string temp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, input);
		return Path.GetFullPath(temp);
	}

	private void TraceInFile(string filename) {
		// FileShare.Read lets other processes read the file while it is held open for writing.
		traceStream = new FileStream(filename, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
		outputDoc.Load(traceStream);
	}

	private void TraceInNew(string filename) {
		traceStream = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
		outputDoc.LoadXml("<Diagnostics />");
	}

	private void TraceWithExceptionHandling(string filename) {
		if (File.Exists(filename)) {
			this.TraceInFile(filename);
		}
		else {
			this.TraceInNew(filename);
		}
	}

	public void AppendEntries(string wrapper, Collection<XmlElement> traceMessages)
	{
		if (traceMessages == null)
			throw new ArgumentNullException("traceMessages");

		try {
			WebServicesConfiguration.DiagnosticsConfiguration.InputLock.AcquireWriterLock(-1);

			// Open the trace file
			if (traceStream == null) {
				string filename = GetInputPath();

				outputDoc = new XmlDocument();
				// A null resolver keeps the load from fetching external resources such as DTDs.
				outputDoc.XmlResolver = null;

				try {
					TraceWithExceptionHandling(filename);
				}
				catch (Exception e) {
					// If the chosen file cannot be opened or parsed, the default file in the base
					// directory is tried once. When the failing path already equals that default,
					// compared as an exact string, the error goes to the outer handler.
					string originalFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wse3diagnostics.config");
					if (filename == originalFilename)
						throw;

					// A stream opened before the load failed is closed, so the fallback opens its
					// own.
					if (traceStream != null) {
						traceStream.Close();
						traceStream = null;
					}
					EventLog.WriteWarning(string.Format(CultureInfo.InvariantCulture,
						"Failed to open trace input file \"{0}\" for overflow: {1}.  Falling back to configuration file {2}.",
						filename, e.Message, originalFilename));
					this.TraceWithExceptionHandling(originalFilename);
				}				
			}

			XmlElement diag = outputDoc.CreateElement("Microsoft.Web.Services3.Diagnostics");

			diag.SetAttribute("TraceTime", System.DateTime.Now.ToUniversalTime().ToString());

			if (wrapper != null) {
				diag.SetAttribute("WrapperInfo", wrapper);
			}
			
			foreach (XmlElement message in traceMessages) {
				diag.AppendChild(outputDoc.ImportNode(message, true));
			}

			outputDoc.DocumentElement.AppendChild(diag);

			// Loading leaves the position at the end, so it is rewound and the whole document is
			// saved over the file from the start.
			traceStream.Position = 0;
			outputDoc.Save(traceStream);
			traceStream.Flush();
		}
		catch (Exception e) {
			EventLog.WriteError(string.Format(CultureInfo.InvariantCulture,
				"Error occurred attempting to trace message: {0}", e.ToString()));
		}
		finally {
			// The file is closed here even on success, so each call reopens and reloads it.
			if (traceStream != null) {
				this.traceStream.Close();
				this.traceStream = null;
			}

			// Releasing in finally pairs with the acquire at the top of the try.
			WebServicesConfiguration.DiagnosticsConfiguration.InputLock.ReleaseWriterLock();
		}
	}
}
