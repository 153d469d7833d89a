/*
 * Checks a registry round trip: saved proxy values read back unchanged, and later saving empty
 * strings replaces them rather than keeping the old values.
 */
using GrapeCity.Tools.SelleTra.Operations;
using Xunit;

namespace GrapeCity.Tools.SelleTra.Tests
{
    public class RegistryOpsTests
    {
        [Fact]
        public void ProxySettingsAreSavedAndClearedAfterADirectAnswer()
        {
            string proxyUri, user, password;

            // Writes to the real current-user key, so running this test overwrites any settings
            // already stored there.
            RegistryOps.SaveProxySettings("http://127.0.0.1:3128/", "someone", "secret");
            RegistryOps.GetProxySettings(out proxyUri, out user, out password);
            Assert.Equal(new[] { "http://127.0.0.1:3128/", "someone", "secret" }, new[] { proxyUri, user, password });

            // App.CheckIfLinkLiveServer saves three empty strings once the server answers directly.
            RegistryOps.SaveProxySettings("", "", "");
            RegistryOps.GetProxySettings(out proxyUri, out user, out password);
            Assert.Equal(new[] { "", "", "" }, new[] { proxyUri, user, password });
        }
    }
}
