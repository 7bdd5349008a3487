/*
 * Tests the application settings dialog by setting its private controls through reflection and
 * calling its private OK handler directly. The constructor resets the static settings and
 * registers one admin user before each test. The first test saves connection values, reloads them
 * from storage and checks them. The second test checks that changing only non-connection values
 * leaves ConnectSetChanged false.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace AIBoxZoneCountViewer.Tests {
    public class SettingsTests {
        /// <summary>
        /// Reads a private instance field by name. A wrong name makes GetField return null, and the
        /// call then throws NullReferenceException.
        /// </summary>
        static T Ctl<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        /// <summary>
        /// Calls a private event handler with a null sender and EventArgs.Empty, the same way a
        /// button click would.
        /// </summary>
        static void Click(object form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts with default settings
        /// and a single admin user.
        /// </summary>
        public SettingsTests() {
            AplSet.Xd = new AplSet.XMLData();
            UserFunc.Users = new List<UserFunc.UserInfo> { new UserFunc.UserInfo { Uid = "admin", Pass = "pw", Admin = true } };
        }

        [Fact]
        public void ConnectionIsSavedAndReconnects() {
            using (var fm = new FormSetApl()) {
                Ctl<TextBox>(fm, "TextIP").Text = "127.0.0.1";
                Ctl<NumericUpDown>(fm, "NumPort").Value = 8080;
                Ctl<CheckBox>(fm, "CheckHttps").Checked = false;
                // With only the admin user registered, the test expects index 1 to save "admin" as
                // AutoLoginUid.
                Ctl<ComboBox>(fm, "ComboAutoLogin").SelectedIndex = 1;
                Click(fm, "ButtonOK_Click");
                Assert.Equal(DialogResult.OK, fm.DialogResult);
                Assert.True(fm.ConnectSetChanged);
            }
            // A fresh XMLData is set before LoadSetting, so the asserted values must come from the
            // saved settings.
            AplSet.Xd = new AplSet.XMLData();
            Assert.True(AplSet.LoadSetting());
            Assert.Equal("127.0.0.1", AplSet.Xd.AIBox.IP);
            Assert.Equal(8080, AplSet.Xd.AIBox.Port);
            Assert.False(AplSet.Xd.AIBox.Https);
            Assert.Equal("admin", AplSet.Xd.AutoLoginUid);
        }

        [Fact]
        public void OtherSettingsDoNotReconnect() {
            using (var fm = new FormSetApl()) {
                Ctl<NumericUpDown>(fm, "NumRtspPort").Value = 554;
                Ctl<NumericUpDown>(fm, "NumKeepDays").Value = 30;
                Ctl<TextBox>(fm, "TextStayTitle").Text = "在室数";
                Click(fm, "ButtonOK_Click");
                Assert.False(fm.ConnectSetChanged);
            }
            // No reload is done here, so these checks read the in-memory settings that the OK
            // handler wrote.
            Assert.Equal(554, AplSet.Xd.AIBox.RtspPort);
            Assert.Equal(30, AplSet.Xd.CountLogKeepDays);
        }
    }
}
