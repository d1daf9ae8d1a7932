/*
 * Checks that reading the feature library with no Featurelibrary.xml beside the program creates it
 * with eight default signatures, one of them eval($.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SelviTia.Helper;
using Xunit;

namespace Tests
{
    public class HelperClassTests
    {
        HelperClass hc = new HelperClass();

        [Fact]
        public void FeatureLibraryIsCreatedWithDefaultsAndRead()
        {
            File.Delete(Application.StartupPath + "\\Featurelibrary.xml");
            List<string> list = hc.featurelibraryXml();
            Assert.Equal(8, list.Count);
            Assert.Contains("eval($", list);
        }
    }
}
