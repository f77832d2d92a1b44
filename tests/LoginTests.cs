/*
 * Checks the login side of the form: restoring a saved login at start, the terms box gating the
 * login inputs, how a refused login is sent and reported, and saving or forgetting the login after
 * a granted one. A saved login is a set of byte-array values under HKCU at RecordKey, encrypted
 * for the current user with an entropy value stored beside them. The refused-login test answers
 * the form's HTTP request from a local listener and checks both the outcome and the exact body
 * sent.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace t7Immersion_Installer.Tests
{
    public class LoginTests : IDisposable
    {
        private readonly Harness harness = new Harness();

        public void Dispose()
        {
            harness.Dispose();
        }

        private static byte[] Protect(string text, byte[] entropy)
        {
            // Data protected this way decrypts only with the same entropy, which is why the test
            // stores the entropy next to the values.
            return ProtectedData.Protect(Encoding.UTF8.GetBytes(text), entropy, DataProtectionScope.CurrentUser);
        }

        [Fact]
        public void TheSavedLoginIsBackWhenTheFormIsShown()
        {
            byte[] entropy = { 1, 2, 3, 4 };
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Harness.RecordKey))
            {
                key.SetValue("user", Protect("pilot", entropy));
                key.SetValue("pass", Protect("secret", entropy));
                key.SetValue("entropy", entropy);
            }

            harness.Open();

            Assert.Equal("pilot", harness.Get<TextBox>("userTextBox").Text);
            Assert.Equal("secret", harness.Get<TextBox>("passwordTextBox").Text);
            Assert.True(harness.Get<CheckBox>("credentialsCheckBox").Checked);
            // The terms box is enabled after load whether a login was restored or not; the next
            // test covers the empty case.
            Assert.True(harness.Get<CheckBox>("legalCheckBox").Enabled);
        }

        [Fact]
        public void WithNothingSavedTheTermsBoxIsStillEnabled()
        {
            harness.Open();

            Assert.Equal("", harness.Get<TextBox>("userTextBox").Text);
            Assert.False(harness.Get<CheckBox>("credentialsCheckBox").Checked);
            Assert.True(harness.Get<CheckBox>("legalCheckBox").Enabled);
            // The version label is shown even when no login is saved.
            Assert.Equal("v1.2", harness.Get<Label>("lblBuildNum").Text);
        }

        [Fact]
        public void TheTermsBoxEnablesAndDisablesTheLogin()
        {
            harness.Open();
            CheckBox terms = harness.Get<CheckBox>("legalCheckBox");
            Control[] inputs = { harness.Get<TextBox>("userTextBox"), harness.Get<TextBox>("passwordTextBox"),
                harness.Get<CheckBox>("credentialsCheckBox"), harness.Get<Button>("loginBtn") };

            terms.Checked = true;
            // Ticking the terms enables all four login inputs; unticking disables them again.
            Assert.All(inputs, input => Assert.True(input.Enabled, input.Name));

            terms.Checked = false;
            Assert.All(inputs, input => Assert.False(input.Enabled, input.Name));
        }

        [Fact]
        public async Task ALoginTheServerRefusesIsNotGranted()
        {
            // The tests' LoginUrl setting points at this listener.
            using (HttpListener server = new HttpListener())
            {
                server.Prefixes.Add("http://127.0.0.1:8478/");
                // Started before the form opens, so the form's request has a listener to reach.
                server.Start();
                // Reads the posted body, answers 403, closes the response and returns the body so
                // the test can check how it was encoded.
                Task<string> request = server.GetContextAsync().ContinueWith(context =>
                {
                    string body = new StreamReader(context.Result.Request.InputStream).ReadToEnd();
                    context.Result.Response.StatusCode = 403;
                    context.Result.Response.Close();
                    return body;
                });
                harness.Open();
                // The argument is the user name, then the password; the & in the password tests
                // escaping.
                DoWorkEventArgs work = new DoWorkEventArgs(new[] { "pilot", "s3cret&" });

                // Runs the worker's body directly on the test thread, so work.Result is set when
                // the call returns.
                harness.Call("OnLoginWork", harness.Form, work);

                Assert.Equal(false, work.Result);
                // Form-encoded: the & becomes %26, so it cannot split the password into a second
                // field.
                Assert.Equal("user=pilot&pass=s3cret%26", await request);
            }
        }

        [Fact]
        public void AGrantedLoginSavesTheLoginAndOpensTheInstallPanel()
        {
            harness.Open();
            harness.Get<TextBox>("userTextBox").Text = "pilot";
            harness.Get<TextBox>("passwordTextBox").Text = "secret";
            // Ticked, so the granted login below is saved.
            harness.Get<CheckBox>("credentialsCheckBox").Checked = true;

            harness.Grant();

            Assert.True(harness.Get<bool>("canInstall"));
            Assert.False(harness.Get<Panel>("loginPanel").Visible);
            Assert.True(harness.Get<Panel>("installPanel").Visible);
            // A new form reads the saved login back at start.
            harness.Open();
            Assert.Equal("pilot", harness.Get<TextBox>("userTextBox").Text);
            Assert.Equal("secret", harness.Get<TextBox>("passwordTextBox").Text);

            // Unticked, the saved login is forgotten.
            harness.Get<CheckBox>("credentialsCheckBox").Checked = false;
            harness.Grant();
            // The whole HKCU key is deleted, not just its values.
            Assert.Null(Registry.CurrentUser.OpenSubKey(Harness.RecordKey));
        }
    }
}
