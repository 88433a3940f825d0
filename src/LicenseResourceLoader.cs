/*
 * Opens resources through the shared resource context, passing the resource name, an optional
 * email, an application name and this assembly's public key token. The shorter overloads fill in
 * defaults: email null, and appName the resource's file name without extension. The three-argument
 * form reads the executing assembly's token and checks it before the four-argument form runs the
 * call.
 */
using System;
using System.IO;
using System.Reflection;
using BrimeTra.Licensing;

public sealed class LicenseResourceLoader
{
    #region Static Variables

    /// <summary>
    /// Created once when the type initializes; GetLicense returns this same instance.
    /// </summary>
    private static License license = new License();

    #endregion Static Variables

    #region Static Methods

    internal static void WriteResource(string file)
    {
        SharedResources.GetContext().Execute(SharedResources.GetResourceStream(), "7h#q=#RLhi", new object[]
        {
            file
        });
    }

    public static Stream OpenResource(string res) => OpenResource(res, null);

    /// <summary>
    /// For example, res "data/app.lic" gives appName "app".
    /// </summary>
    public static Stream OpenResource(string res, string email) => OpenResource(res, email, Path.GetFileNameWithoutExtension(res));

    public static Stream OpenResource(string res, string email, string appName)
    {
        var key = Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
        // A null token or one shorter than eight bytes, which includes the empty token of an
        // unsigned assembly, throws with the assembly's file name.
        if (key == null || key.Length < 8)
        {
            throw new ApplicationException(string.Format(StringDecryptor.GetString(-1958929372), Path.GetFileName(Assembly.GetExecutingAssembly().Location)));
        }

        return OpenResource(res, email, appName, key);
    }

    public static Stream OpenResource(string res, string email, string appName, byte[] pubtoken) => (Stream)SharedResources.GetContext().ExecuteFunction(SharedResources.GetResourceStream(), "", new object[]
    {
        res,
        email,
        appName,
        pubtoken
    });

    public static License GetLicense() => license;

    #endregion Static Methods
}
