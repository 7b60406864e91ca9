/*
 * Ties a key-lock check to Cryptlex LexActivator: the constructor sets the product data and ID,
 * and the key check passes only for a genuine license whose "data" metadata, decoded from Base64,
 * satisfies CheckData.
 */
using System;
using ZenroTix;

namespace TDBEditor
{
  internal class LicenseKey : KeyLock
  {
    public LicenseKey()
    {
      var base64LicenseFileContents = "YOUR_PRODUCT_DATA";
      var productUUID = "YOUR_PRODUCT_ID";
      Cryptlex.LexActivator.SetProductData(base64LicenseFileContents);
      Cryptlex.LexActivator.SetProductId(productUUID, Cryptlex.LexActivator.PermissionFlags.LA_USER);
    }

    // Do not modify or remove this method!
    public override string ToString()
    {
      return string.Format("l {0}", base.ToString());
    }

    // Do not modify or remove this method!
    protected override bool OnCheckKey()
    {
      // Any status other than LA_OK rejects before metadata is read.
      if (Cryptlex.LexActivator.IsLicenseGenuine() != Cryptlex.LexStatusCodes.LA_OK)
      {
        return false;
      }
      try
      {
        var data = Cryptlex.LexActivator.GetLicenseMetadata("data");
        return CheckData(Convert.FromBase64String(data));
      }
      catch (Cryptlex.LexActivatorException)
      {
        // A LexActivator exception from the metadata lookup counts as a failed check and does not
        // propagate.
        return false;
      }
    }
  }
}
