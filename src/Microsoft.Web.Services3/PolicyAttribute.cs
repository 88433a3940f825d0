/*
 * Class-level attribute that supplies client and service pipelines from a policy. The policy is
 * chosen either by name from the default policy set or by a Policy subclass type.
 */
using System;

using Microsoft.Web.Services3.Design;

namespace Microsoft.Web.Services3
{   
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PolicyAttribute : Attribute, IPipelineProvider 
    {
        string policyName;
        Type pType;

        /// <summary>
        /// The type must derive from Policy; it is checked here but only instantiated each time a
        /// pipeline is requested.
        /// </summary>
        public PolicyAttribute(Type policyType) 
        {
            if (policyType == null)
                throw new ArgumentNullException("PolicyAttributePolicyTypeNull");

            // IsSubclassOf is false for Policy itself, so only strict subclasses are accepted.
            if (!policyType.IsSubclassOf(typeof(Microsoft.Web.Services3.Design.Policy)))
                throw new InvalidOperationException(MessageFormatter.GetString("PolicyAttributeNotPolicy"));

            this.pType = policyType;
        }

        /// <summary>
        /// The name is not looked up until a pipeline is requested, so an unknown name fails then
        /// rather than at construction.
        /// </summary>
        public PolicyAttribute(string policyName) 
        {
            if (policyName == null)
                throw new ArgumentNullException("PolicyAttributePolicyNameNull");

            this.policyName = policyName;
        }

        /// <summary>
        /// A set name takes priority: the named policy from the default set builds the pipeline,
        /// and a missing name throws. Otherwise a new instance of the policy type is created on
        /// every call.
        /// </summary>
        Pipeline IPipelineProvider.CreateClientPipeline(PipelineCreationContext context) 
        {
            if (this.policyName != null) 
            {
                // Checks the key first so an unknown name raises the attribute's own message
                // instead of a lookup failure.
                if (Policies.Default.ContainsKey(this.policyName))
                {
                    return Policies.Default[policyName].CreateClientPipeline( context );
                }
                else 
                    throw new InvalidOperationException(MessageFormatter.GetString("PolicyAttributeBadPolicyName",  policyName));
            }
            
            // instantiate your policy
            Microsoft.Web.Services3.Design.Policy policy = (Microsoft.Web.Services3.Design.Policy)Activator.CreateInstance(pType); 
            
            // create pipeline
            return policy.CreateClientPipeline( context );
        }

        /// <summary>
        /// Same lookup and fallback as the client method, but builds the service pipeline.
        /// </summary>
        Pipeline IPipelineProvider.CreateServicePipeline(PipelineCreationContext context) 
        {
            if (this.policyName != null) 
            {
                if (Policies.Default.ContainsKey(this.policyName))
                {
                    return Policies.Default[policyName].CreateServicePipeline( context );
                }
                else 
                    throw new System.InvalidOperationException(MessageFormatter.GetString("PolicyAttributeBadPolicyName",  policyName));
            }
            
            // instantiate your policy
            Microsoft.Web.Services3.Design.Policy policy = (Microsoft.Web.Services3.Design.Policy)Activator.CreateInstance(pType); 

            // create pipeline
            return policy.CreateServicePipeline( context );
        }

        public string PolicyName 
        {
            get 
            {
                return this.policyName;
            }
        }

        public Type PolicyType 
        {
            get 
            {
                return this.pType;
            }
        }
    }
}
