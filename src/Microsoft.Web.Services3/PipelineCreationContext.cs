/*
 * Hands the handler type, whose attributes picked the provider, to that provider's
 * pipeline-creation methods.
 */
using System;

using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Configuration;
using Microsoft.Web.Services3.Addressing;

namespace Microsoft.Web.Services3
{
	public class PipelineCreationContext 
	{
		private Type handler;

		internal PipelineCreationContext(Type handler)
		{
			this.handler = handler;
		}

		public Type Handler 
		{
			get 
			{ 
				return handler;
			}
		}
	}
}
