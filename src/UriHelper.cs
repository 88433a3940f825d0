/*
 * Static URI checks used for comparing addresses: whether one URI lies under a base URI, whether
 * it has no fragment, and removing its query.
 */
using System;

internal sealed class UriHelper {
	internal static bool IsUnderBase(Uri uri, Uri baseUri) {
		if (baseUri.Scheme == uri.Scheme && 
			baseUri.Host == uri.Host && 
			baseUri.Port == uri.Port) {
			// Scheme, host and port must match; then the paths are compared by ordinal prefix. For
			// example, when neither URI has a query, a base of /svc becomes /svc/, so /svc/a (as
			// /svc/a/) matches but /svcx (as /svcx/) does not.
			return GetAbsoluteHierarchicalPath(uri, baseUri).StartsWith(GetAbsoluteHierarchicalPath(baseUri, uri), StringComparison.Ordinal);
		}
		return false;
	}

	internal static bool IsFragmentFree(Uri uri) {
		if (uri.Fragment.Length != 0) return false;
		return (uri.AbsoluteUri.Length != 0);
	}

	internal static Uri StripQuery(Uri uri) {
		if (uri.Query.Length != 0) {
			// Rebuilds the URI from its absolute form with the query text cut out.
			return new Uri(uri.AbsoluteUri.Replace(uri.Query, string.Empty));
		}

		return uri;
	}

	private static bool IsQueryEmpty(Uri uri) {
		return (uri.Query.Length == 0);
	}

	private static string GetAbsoluteHierarchicalPath(Uri uri, Uri other) {
		if (!IsQueryEmpty(uri)) {
			return uri.AbsolutePath + uri.Query;
		}

		// The slash is added only when neither URI has a query, so paths compare as whole
		// segments.
		if (IsQueryEmpty(other) &&
			(!uri.AbsolutePath.EndsWith("/", StringComparison.Ordinal))) {

			//if it does not have a trailing slash, we add "/" to its absolute path
			return uri.AbsolutePath + "/";
		}

		return uri.AbsolutePath;
	}
}
