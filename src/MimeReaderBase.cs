/// <summary>
/// The parts of a MIME package as the XOP document reads them: the root part, a part by its content ID, and the rest.
/// </summary>
internal interface MimeReaderBase {
    void ProcessRemainingParts (bool disposeUnneededInput);
    ReportFileBase GetStartPart ();
    ReportFileBase GetPartById (string contentId);
}
