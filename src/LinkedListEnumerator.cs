/*
 * Enumerates a circular linked list that starts and ends at a sentinel node, yielding each node's
 * extension value.
 */
using System;
using System.Collections;

internal sealed class LinkedListEnumerator : IEnumerator
{
	private DispatchTarget _sentinel;
	private NodeVisitor _post;

	internal LinkedListEnumerator(DispatchTarget sentinel)
	{
		_sentinel = sentinel;
		_post = sentinel;
	}

	public void Reset()
	{
		_post = _sentinel;
	}

	public bool MoveNext()
	{
		// Coming back round to the sentinel ends enumeration and clears the position, so Current
		// throws until Reset is called.
		if ((object)_post.GetNext() == (object)_sentinel)
		{
			_post = null;
			return false;
		}
		else
		{
			_post = _post.GetNext();
			return true;
		}
	}

	public Object Current
	{
		get
		{
			// Throws both before the first MoveNext, while the position is the sentinel, and after
			// enumeration ends.
			if (_post == null || (object)_post == (object)_sentinel)
			{
				throw new InvalidOperationException();
			}

			return _post.extension;
		}
	}

	internal NodeVisitor GetCurrentNode() => _post;
}
