/*
 * Abstract OpenElement base that holds five token-message values (type string, AppliesTo, context
 * URI, Entropy and LifeTime) as plain get/set properties with no checks, so any of them may stay
 * null.
 */
using System;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Xml;

namespace Microsoft.Web.Services3.Security {
	public abstract class SecurityTokenMessage : OpenElement {
		private string tokenType;
		private AppliesTo appliesTo;
		private Uri context;
		private Entropy entropy;
		private LifeTime lifeTime;

		public AppliesTo AppliesTo {
			get { return appliesTo; }
			set { appliesTo = value; }
		}

		public Uri Context {
			get { return context; }
			set { context = value; }
		}

		public Entropy Entropy {
			get { return entropy; }
			set { entropy = value; }
		}

		public LifeTime LifeTime {
			get { return lifeTime; }
			set { lifeTime = value; }
		}

		public string TokenType {
			get { return tokenType; }
			set { tokenType = value; }
		}
	}

}
