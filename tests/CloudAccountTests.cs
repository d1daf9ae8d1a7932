/*
 * Drives the cloud-storage dialogs and HelperClass's cloud helpers through an account's life:
 * buying space, activating, changing the email, failing calls and expiry. Cloud wraps each test in
 * Ui.Cloud with this instance's data directory. It deletes bind.txt before and after, because that
 * file holds the semicolon-separated binding (order, then the other three values) from which the
 * code decides the account state. Orders are marked paid through Stubs.CloudService.setPaid. Forms
 * are inspected by control field name through Ui.Field, so renaming a control breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Commons.Cloud;
using SelviTia;
using SelviTia.Helper;
using Xunit;

namespace Tests
{
    public class CloudAccountTests
    {
        HelperClass hc = new HelperClass();
        string bind = Application.StartupPath + "\\bind.txt";
        /// <summary>
        /// Deleted in Cloud's finally; a new name per instance keeps the tests apart.
        /// </summary>
        string data = Path.Combine(Path.GetTempPath(), "cloud-" + Guid.NewGuid().ToString("N"));

        void Cloud(Action test)
        {
            File.Delete(bind);
            try
            {
                Ui.Cloud(data, test);
            }
            finally
            {
                File.Delete(bind);
                Directory.Delete(data, true);
            }
        }

        // Shows the dialog modally, as StorageSpace does, and submits the values one a tick while it stays open; returns
        // the message it showed before each submission.
        static List<string> Submit(CloudInput d, params string[] values)
        {
            List<string> shown = new List<string>();
            // A WinForms timer ticks on the UI thread, which keeps running inside ShowDialog's
            // modal loop; that is how the test acts on the dialog while ShowDialog blocks.
            Timer t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                // Read before each submission. If the dialog closes itself after a successful
                // click, ShowDialog returns before the next tick, giving one message per value. If
                // it stays open after the last value, one more tick records its message and closes
                // it.
                shown.Add(Ui.Field<Label>(d, "labmsg").Text);
                if (shown.Count > values.Length)
                {
                    d.Close();
                    return;
                }
                // shown.Count - 1 indexes the value for this tick: the first tick submits
                // values[0], the second values[1].
                d.SetValues(values[shown.Count - 1]);
                Ui.Field<Button>(d, "btnOK").PerformClick();
            };
            t.Start();
            d.ShowDialog();
            // Disposing the timer also stops it, so no tick can touch the closed dialog.
            t.Dispose();
            return shown;
        }

        [Fact]
        public void BuyActivateAndChangeEmailThroughTheDialogs()
        {
            Cloud(() =>
            {
                // With no bind.txt the storage page shows panel2, the offer to open, instead of
                // panel1 with the details.
                using (StorageSpace s = new StorageSpace())
                {
                    s.Show();
                    Assert.True(Ui.Field<Panel>(s, "panel2").Visible);
                }
                string order;
                using (Parameter p = new Parameter("open"))
                {
                    p.Show();
                    // 50 and 2 are the space and the years; the checks below see 50 GB and an end
                    // two years ahead.
                    Ui.Field<ComboBox>(p, "cmbspace").SelectedItem = "50";
                    Ui.Field<ComboBox>(p, "cmbyear").SelectedItem = "2";
                    Ui.Click(p, "btnpay");
                    string code = Ui.Field<TextBox>(p, "txtqrcode").Text;
                    Assert.StartsWith("weixin://wxpay/bizpayurl?pr=o", code);
                    Ui.Click(p, "btncheck");
                    // Checking before payment reports not paid and writes no binding.
                    Assert.Equal("尚未支付", Ui.Field<Label>(p, "labmsg").Text);
                    Assert.False(File.Exists(bind));
                    // Paid by this test's own call: the order check saves the binding.
                    order = code.Substring(code.IndexOf("pr=") + 3).Split('&')[0];
                    Stubs.CloudService.setPaid(order, "s1", "ak", "sk");
                    Ui.Click(p, "btncheck");
                    // The binding is stored as order;s1;ak;sk, in that order.
                    Assert.Equal(order + ";s1;ak;sk", File.ReadAllText(bind));
                }
                // readcloud gives "0" once the order is paid;
                // CloudGateNeedsPaidAccountBeforeItsEnd shows "1" while it is unpaid.
                Assert.Equal("0", hc.readcloud());
                Assert.True(hc.IsMaturity());
                Assert.True(CloudUtil.createBucket("ak", "sk", "bkt"));
                Assert.Equal("bkt", hc.GetSpaceList().Find(x => x.spaceState == "否").spaceName);
                // Used of bought GB, then buckets in use of the limit; the 1 counts the bucket
                // just made.
                Assert.Equal("0.00 / 50 GB;1 / 10  个", hc.readcloudPara());
                using (StorageSpace s = new StorageSpace())
                {
                    s.Show();
                    Assert.True(Ui.Field<Panel>(s, "panel1").Visible);
                    Assert.Equal("0.00 / 50 GB", Ui.Field<Label>(s, "labspace").Text);
                    // The end date is today plus the two years chosen in cmbyear.
                    Assert.Equal(DateTime.Now.AddYears(2).ToString("yyyy-MM-dd"), Ui.Field<Label>(s, "endtime").Text);
                }
                using (ModEmail m = new ModEmail("s1"))
                {
                    // One empty message before the single submission, then the dialog closes by
                    // itself, so the change took.
                    Assert.Equal(new[] { "" }, Submit(m, "me@example.com"));
                }
                Assert.Equal("me@example.com", hc.getCloudAccount(";s1").userinfo.email);
                // After a reinstall: unknown signs are refused with the dialog left open, the account's signs bind it again.
                File.Delete(bind);
                using (Activation a = new Activation())
                {
                    Assert.Equal(new[] { "", "激活失败：用户唯一标识无效或未开通" }, Submit(a, "nobody", "s1"));
                    // Activating by the account's values alone leaves the order part empty, so the
                    // binding starts with ";".
                    Assert.Equal(";s1;ak;sk", File.ReadAllText(bind));
                }
            });
        }

        [Fact]
        public void SqlServerCloudBackupShowsTheExportErrorAndCloses()
        {
            Cloud(() =>
            {
                // The binding is written straight by saveBind here, instead of through the
                // dialogs.
                string order = Ui.Order("10", "1");
                Stubs.CloudService.setPaid(order, "s1", "ak", "sk");
                hc.saveBind(order, "s1", "ak", "sk");
                using (MSSqlBackUp b = new MSSqlBackUp("sv_a"))
                {
                    b.Show();
                    // No SQL Server here: the export throws in the upload window's worker.
                    List<string> shown = Ui.Shown(() =>
                    {
                        Ui.Field<Button>(b, "btnCloud").PerformClick();
                        // Pumps messages for up to 30 s so the upload window's worker can fail and
                        // the window can close.
                        for (int i = 0; i < 300 && Application.OpenForms.OfType<frmUpload>().Any(); i++)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(100);
                        }
                    });
                    Assert.Empty(Application.OpenForms.OfType<frmUpload>());
                    // The connection error's message (its first line; the later ones list each attempt).
                    Assert.StartsWith(Assert.ThrowsAny<Exception>(() => hc.BackSqlToLocal("sv_a", data)).Message.Split('\n')[0], shown.Single());
                }
            });
        }

        [Fact]
        public void FailedCloudCallsAreNotTakenForSuccess()
        {
            string local = Path.Combine(Path.GetTempPath(), "a-" + Guid.NewGuid().ToString("N") + ".jpg");
            Cloud(() =>
            {
                string order = Ui.Order("10", "1");
                Stubs.CloudService.setPaid(order, "s1", "ak", "sk");
                hc.saveBind(order, "s1", "ak", "sk");
                Assert.True(CloudUtil.createBucket("ak", "sk", "bkt"));
                string detail;
                File.WriteAllText(local, "jpeg");
                // uploadFile returns 0 on success and 1 on failure; detail is not checked.
                Assert.Equal(0, CloudUtil.uploadFile("ak", "sk", "bkt", local, "a.jpg", "", out detail));
                // The picture is gone here: its upload fails although the cloud has the earlier copy.
                File.Delete(local);
                Assert.Equal(1, CloudUtil.uploadFile("ak", "sk", "bkt", local, "a.jpg", "", out detail));
                // The storage cannot make a bucket: no name is handed out as if it had.
                Directory.Delete(data, true);
                // A plain file in place of the data directory makes bucket creation fail. The
                // directory is made again afterwards so Cloud's finally can delete it.
                File.WriteAllText(data, "");
                // A refused creation is answered with text starting "0|".
                Assert.StartsWith("0|", CloudUtil.randomNameWithCreate("ak", "sk", "www.shop.test"));
                File.Delete(data);
                Directory.CreateDirectory(data);
            });
            // The server does not answer: neither the details nor the offer to open are shown.
            hc.saveBind("o1", "s1", "ak", "sk");
            StorageSpace space = null;
            // The constructor runs inside Ui.Shown so its message is caught; the form is used
            // afterwards outside it.
            Assert.Equal(new[] { "获取云存储信息失败，请稍后再试。" }, Ui.Shown(() => space = new StorageSpace()));
            using (StorageSpace s = space)
            {
                s.Show();
                Assert.False(Ui.Field<Panel>(s, "panel1").Visible);
                Assert.False(Ui.Field<Panel>(s, "panel2").Visible);
            }
            // Not in a finally: if an assertion above fails, the next test's Cloud deletes
            // bind.txt first anyway.
            File.Delete(bind);
        }

        [Fact]
        public void CloudGateNeedsPaidAccountBeforeItsEnd()
        {
            Cloud(() =>
            {
                string order = Ui.Order("10", "1");
                // Bound but unpaid: readcloud gives "1", IsMaturity is false and readcloudPara is
                // empty.
                hc.saveBind(order, "s9", "k9", "x9");
                Assert.Equal("1", hc.readcloud());
                Assert.False(hc.IsMaturity());
                Assert.Equal("", hc.readcloudPara());
                // Paid, but dated two years back: readcloud turns to "0" while IsMaturity stays
                // false, so paid and still in date are separate checks.
                Stubs.CloudService.setPaid(order, "s9", "k9", "x9", DateTime.Now.AddYears(-2));
                Assert.Equal("0", hc.readcloud());
                Assert.False(hc.IsMaturity());
            });
        }
    }
}
