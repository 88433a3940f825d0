namespace BrimeTra
{
    internal static class ResourceInteropStructures
    {
        // Frame of a SynchronizeContract request, filled with the job's elements by SynchronizeContractLocal.
        internal const string QuerySynchronizeWithoutDeclarationsCommand =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><SynchronizeContract xmlns=\"http://www.brirelio.ch/schema/sd/20200220/SalaryDeclarationServiceTypes\" />";
    }
}
