namespace App.Xml.Environments
{
    /// <summary>
    /// Which of the provider's services a call goes to: URL_DEV or URL_PROD.
    /// </summary>
    public enum ServiceEnvironment
    {
        Development,
        Production
    }
}
