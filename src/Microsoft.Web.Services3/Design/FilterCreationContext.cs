namespace Microsoft.Web.Services3.Design
{
/// <summary>
/// Holds objects necessary to construct SoapFilter instances.
/// </summary>
public class FilterCreationContext
{
private Policy policy;
private PipelineCreationContext pipelineCreationContext;

/// <summary>
/// Only code in this assembly can create a context. Neither argument is checked for null.
/// </summary>
internal FilterCreationContext(PipelineCreationContext pipelineCreationContext, Policy policy)
{
this.pipelineCreationContext = pipelineCreationContext;
this.policy = policy;
}

/// <summary>
/// Gets a PipelineCreationContext instance that can be used to create generic filters.
/// </summary>
public PipelineCreationContext PipelineCreationContext
{
get { return this.pipelineCreationContext; }
}

/// <summary>
/// Gets the <b>Policy</b> instance containing the SecurityPolicyAssertion that is creating filters.
/// </summary>
public Policy Policy
{
get { return this.policy; }
}
}
}
