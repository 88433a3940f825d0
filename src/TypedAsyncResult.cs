/*
 * Keeps a typed result on an asynchronous operation: SetResult stores the value and then calls
 * Complete, and EndResult checks the handle, calls End on it, then returns the stored value.
 */
using System;
using Microsoft.Web.Services3;

internal abstract class TypedAsyncResult<T0> : AsyncResult
{
    private T0 result;

    public T0 GetResult()
    {
        return result;
    }

    // Set the result and signal the completion
    protected void SetResult(T0 result, bool isCompleted)
    {
        // The value is stored before Complete runs, so it is already in place when completion is
        // reported.
        this.result = result;
        Complete(isCompleted);
    }

    public static T0 EndResult(IAsyncResult unknown)
    {
        if (unknown == null)
            throw new System.ArgumentNullException(StringDecryptor.ResolveString(1891767544));

        TypedAsyncResult<T0> base0 = unknown as TypedAsyncResult<T0>;

        // A handle of another result type, or one whose type argument differs, fails the cast
        // above and is rejected here.
        if (base0 == null)
            throw new ArgumentException(MessageFormatter.Format(
                StringDecryptor.ResolveString(1891795234), StringDecryptor.ResolveString(1891795221)), StringDecryptor.ResolveString(1891767544));

        End(base0);

        return base0.GetResult();
    }
}
