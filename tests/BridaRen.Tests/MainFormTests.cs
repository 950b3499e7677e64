/*
 * Drives MainForm end to end. Each test writes device lines to a temp file, installs that file as
 * the local device list and optionally saves a model choice. It then opens the window and inspects
 * its controls by name through reflection. Clicks, timer ticks and mouse moves are raised through
 * the components' protected On... methods, so the form's own handlers run. All tests share the
 * setting.ini beside the assembly and the static resource manager, so the assembly disables
 * parallel runs, and tests that change INI flags restore them.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using AppSettings;
using DeviceStandIn;
using INI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BridaRen.Tests
{
    /// <summary>
    /// Runs the main window as the program does, against the shipped setting.ini beside the
    /// assembly and stand-in devices in DeviceList.Local.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Includes non-public members so that private designer fields and protected On... methods
        /// can be reached.
        /// </summary>
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Device lines start with the vendor ID, product ID and revision, the same values the
        /// golden-kit strings below spell as VID_, PID_ and REV:. The dongle's product 2012 is what
        /// labelDongleDevice_Product shows for PoseidonUltimate.
        /// </summary>
        const string PoseidonDongle = "258A 2012 0100 65";
        const string PoseidonMouse = "258A 2011 0100 65";
        /// <summary>
        /// Built by concatenation rather than Path.Combine, so it is exactly the path the program
        /// opens.
        /// </summary>
        static readonly string IniPath = AppDomain.CurrentDomain.BaseDirectory + "setting.ini";

        /// <summary>
        /// The program names its INI as BaseDirectory + "setting.ini". Under xunit on Mono the
        /// base directory has no trailing separator, so the shipped file is copied to that name.
        /// </summary>
        static MainFormTests()
        {
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setting.ini");
            // The two paths are equal when BaseDirectory already ends in a separator. In that case
            // the file is already where the program looks, and copying it onto itself is skipped.
            if (shipped != IniPath)
            {
                File.Copy(shipped, IniPath, true);
            }
        }

        /// <summary>
        /// Each test gets a fresh temp file, because xunit builds one instance per test, and
        /// Dispose deletes the file.
        /// </summary>
        readonly string devicesPath = Path.GetTempFileName();
        FileDeviceList devices;
        MainForm form;

        /// <summary>
        /// Saves the model as the user setting (unless null), lists the devices and opens the
        /// window, which loads and scans.
        /// </summary>
        void Start(string savedModel, params string[] deviceLines)
        {
            if (savedModel != null)
            {
                TestSetting settings = new TestSetting();
                settings.SelectModelNo = savedModel;
                settings.Save();
            }
            // With no device lines the file is written empty, so the window starts with nothing
            // attached.
            File.WriteAllLines(devicesPath, deviceLines);
            devices = new FileDeviceList(devicesPath);
            // Installed before the form is created, so the form's first scan already sees these
            // lines.
            devices.UseAsLocal();
            form = new MainForm();
            form.Show();
        }

        /// <summary>
        /// Rewrites the device list; the stand-in raises Changed, which runs PluginInOut.
        /// </summary>
        void Plug(params string[] deviceLines)
        {
            File.WriteAllLines(devicesPath, deviceLines);
            devices.Refresh();
        }

        T Field<T>(string name)
        {
            // A wrong field name makes GetField return null, and the call then fails with
            // NullReferenceException instead of returning a value.
            return (T)typeof(MainForm).GetField(name, Members).GetValue(form);
        }

        bool Shown(string name)
        {
            return Field<Control>(name).Visible;
        }

        string TextOf(string name)
        {
            return Field<Control>(name).Text;
        }

        /// <summary>
        /// Raises an event through the component's own On... method, so the designer's wiring runs.
        /// </summary>
        static void Raise(object component, string onMethod, EventArgs e)
        {
            component.GetType().GetMethod(onMethod, Members).Invoke(component, new object[] { e });
        }

        static string SavedInIni()
        {
            // Section and key are both SelectModelNo, and the default is empty, so an absent entry
            // reads as "".
            return new IniFile(IniPath).ReadString("SelectModelNo", "SelectModelNo", "");
        }

        public void Dispose()
        {
            // Skips a form that a test already closed, because a form shown with Show is disposed
            // once it closes.
            if (form != null && !form.IsDisposed)
            {
                form.Close();
            }
            File.Delete(devicesPath);
        }

        [Fact]
        public void Start_AppliesTheSavedModelFromSettingIni()
        {
            Start("Model_D_Ultimate");

            Assert.StartsWith("Gaming Dongle Pairing Utility ", form.Text);
            // Row 2 is Model_D_Ultimate's place among setting.ini's sections.
            Assert.Equal(2, form.nIndex);
            Assert.Equal("258A", TextOf("labelDongleDevice_Vendor"));
            Assert.Equal("2014", TextOf("labelDongleDevice_Product"));
            Assert.Equal("2013", TextOf("lblProductName"));
            // Starting writes the applied model back to setting.ini.
            Assert.Equal("Model_D_Ultimate", SavedInIni());
        }

        [Fact]
        public void PlugAndUnplug_SwapCardsAndPairButton()
        {
            Start("PoseidonUltimate", PoseidonDongle);
            Assert.True(Shown("PicDongleSearched"));
            // For this model a dongle alone is not enough to show the pair button.
            Assert.False(Shown("picSuccess"));

            // The mouse comes in a later scan; the dongle found earlier must still match.
            Plug(PoseidonDongle, PoseidonMouse);
            Assert.True(Shown("PicDongleSearched"));
            Assert.True(Shown("PicMouseSearched"));
            Assert.True(Shown("picSuccess"));
            Assert.Equal("2012", TextOf("labelDongleDevice_Product"));

            // Removing the dongle flips the dongle card back to its unsearched picture, sets
            // DISCONNECT and hides the pair button.
            Plug(PoseidonMouse);
            Assert.Equal("DISCONNECT", TextOf("labelTestStatus"));
            Assert.True(Shown("PicDongle"));
            Assert.False(Shown("picSuccess"));

            // Plugging the dongle back in restores the pair button without restarting the window.
            Plug(PoseidonDongle, PoseidonMouse);
            Assert.True(Shown("picSuccess"));
        }

        [Theory]
        [InlineData("ModelO1piUltimate", "258A 2021 0100 65", true)]
        [InlineData("Model_D2_Mini_Mice", "258A 2025 0100 65", true)]
        [InlineData("PoseidonUltimate", PoseidonMouse, false)]
        public void MouseAlone_ShowsPairButtonOnlyForRows9And11(string model, string mouse, bool shown)
        {
            // The first two models show the pair button with only their mouse attached.
            // PoseidonUltimate needs its dongle as well.
            Start(model, mouse);

            Assert.True(Shown("PicMouseSearched"));
            Assert.Equal(shown, Shown("picSuccess"));
        }

        [Fact]
        public void GoldenKitMouse_MatchesThroughTheSectionsThatNameTheDonglesModel()
        {
            // [GamingDongleKit1Golden] PID=2031;2032, and [2031] names PoseidonUltimate.
            Start("PoseidonUltimate", PoseidonDongle, "258A 2031 0100 65");
            Assert.True(Shown("PicMouseSearched"));
            Assert.True(Shown("picSuccess"));

            // [2032] names only models with other dongles, so its key does not count.
            Assert.True(form.JudgeGoldenDongleKitPIDs("VID_258A & PID_2031 REV: 0100 ", "2031"));
            Assert.False(form.JudgeGoldenDongleKitPIDs("VID_258A & PID_2032 REV: 0100 ", "2032"));
            Assert.False(form.JudgeGoldenDongleKitPIDs("VID_258A & PID_2032 REV: 0100 ", "2031;2032"));
            Assert.True(form.JudgeGoldenDongleKitPIDs("VID_258A & PID_2031 REV: 0100 ", "2032;2031"));
        }

        [Fact]
        public void ScanPairRun_CountsDownToTimeout_ThenScansAgain()
        {
            Start("ModelO1piUltimate", "258A 2021 0100 65");
            // Clicking the pair button starts timer1.
            Raise(Field<PictureBox>("picSuccess"), "OnClick", EventArgs.Empty);
            Timer timer1 = Field<Timer>("timer1");
            Assert.True(timer1.Enabled);

            // The first tick already shows the full 30 seconds.
            Raise(timer1, "OnTick", EventArgs.Empty);
            Assert.Equal("SCANNING...30S", TextOf("labelFlashPercent"));
            int ticks = 1;
            // The bound of 40 ticks stops the loop if TIMEOUT never appears.
            while (TextOf("labelFlashPercent") != "TIMEOUT" && ticks < 40)
            {
                Raise(timer1, "OnTick", EventArgs.Empty);
                ticks++;
            }

            // The count includes the first tick: tick 1 shows 30S and tick 30 shows TIMEOUT, after
            // which timer1 stops itself.
            Assert.Equal(30, ticks);
            Assert.False(timer1.Enabled);
            // Emptying the device list after the timeout yields DISCONNECT, which shows that
            // scanning resumed.
            Plug();
            Assert.Equal("DISCONNECT", TextOf("labelTestStatus"));
        }

        [Fact]
        public void PairClick_ThatStopsShort_LeavesTheButtonWorking()
        {
            Start("PoseidonUltimate", PoseidonDongle, PoseidonMouse);
            PictureBox pair = Field<PictureBox>("picSuccess");
            Label status = Field<Label>("labelTestStatus");

            // The stand-in dongle cannot be opened, so its RF address stays unread.
            Raise(pair, "OnClick", EventArgs.Empty);
            // Clearing the status before the second click proves that the click itself writes
            // DISCONNECT again, so the button still reacts after an attempt that stopped early.
            status.Text = "";
            Raise(pair, "OnClick", EventArgs.Empty);
            Assert.Equal("DISCONNECT", status.Text);

            // With an address shown, the mouse gives no 0xA1 reply.
            Field<Label>("lbDongleRFAddress").Text = "12:34:56:78";
            Raise(pair, "OnClick", EventArgs.Empty);
            status.Text = "";
            Raise(pair, "OnClick", EventArgs.Empty);
            Assert.Equal("DISCONNECT", status.Text);
        }

        [Fact]
        public void Picker_OpensClosesAndAppliesTheRowUnderThePointer()
        {
            Start("PoseidonUltimate");
            PictureBox nameBar = Field<PictureBox>("picViewName");
            PictureBox list = Field<PictureBox>("PicViewNamesLarge");
            Raise(nameBar, "OnClick", EventArgs.Empty);
            Assert.True(list.Visible);
            // The open list is painted clipped to its rounded outline.
            list.Refresh();
            Application.DoEvents();
            Raise(nameBar, "OnClick", EventArgs.Empty);
            Assert.False(list.Visible);

            Raise(nameBar, "OnClick", EventArgs.Empty);
            // Rows are 30 px apart from the top of the list, so Y 100 is row 4.
            Raise(list, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 10, 100, 0));
            Assert.True(form.Controls["line4"].Visible);
            Assert.False(form.Controls["line3"].Visible);
            // Clicking the open list closes it and applies the highlighted row:
            // ModelOUltimateWhite is saved, and its dongle and product IDs are shown.
            Raise(list, "OnClick", EventArgs.Empty);

            Assert.False(list.Visible);
            Assert.Equal("ModelOUltimateWhite", SavedInIni());
            Assert.Equal("2018", TextOf("labelDongleDevice_Product"));
            Assert.Equal("2017", TextOf("lblProductName"));
        }

        [Fact]
        public void SavedModelRow_IsItsPlaceAmongSections_OrTheSectionCount()
        {
            // "Model O Wireless" names no section, so nIndex equals the section count, and
            // PoseidonUltimate is what ends up saved and shown.
            Start("Model O Wireless");

            int sections = new IniFile(IniPath).ReadSections(IniPath).Count;
            Assert.Equal(sections, form.nIndex);
            Assert.Equal("PoseidonUltimate", SavedInIni());
            Assert.Equal("2012", TextOf("labelDongleDevice_Product"));
            Assert.False(Shown("labelBaseOnImage"));

            // Row 8 is one for which labelBaseOnImage becomes visible.
            form.SelectModelOK(8);
            Assert.True(Shown("labelBaseOnImage"));
        }

        [Fact]
        public void FirstPicAtStartUp_HidesTheNameBarAndKeepsTheSelection()
        {
            IniFile ini = new IniFile(IniPath);
            // The flag lives in the shared setting.ini, so finally writes it back to NO for the
            // tests that follow.
            ini.WriteString("SelectModelNo", "GetFirstPicWhenStartUp", "YES");
            try
            {
                Start("ModelO2_Mice");
                Assert.False(Shown("picViewName"));
                // With the flag on, the name bar is hidden and the row index is 0 even though
                // ModelO2_Mice was saved.
                Assert.Equal(0, form.nIndex);
            }
            finally
            {
                ini.WriteString("SelectModelNo", "GetFirstPicWhenStartUp", "NO");
            }
        }

        [Fact]
        public void Closing_SavesTheSelection_AndTheNextStartAppliesIt()
        {
            Start("PoseidonUltimate");
            form.SelectModelOK(6);
            // The INI is overwritten after selecting row 6, so the assertion below can only pass
            // if closing saves the selection again.
            new IniFile(IniPath).WriteString("SelectModelNo", "SelectModelNo", "PoseidonUltimate");
            form.Close();
            Assert.Equal("ModelOFox_Mice", SavedInIni());

            // Passing null leaves the user setting as the first form left it, and the new form
            // comes up on row 6 with dongle product 201C.
            Start(null);
            Assert.Equal(6, form.nIndex);
            Assert.Equal("201C", TextOf("labelDongleDevice_Product"));
        }

        /// <summary>
        /// Hands out a new bitmap tagged with its resource name, since every shipped image is the
        /// same blank placeholder.
        /// </summary>
        class TaggingResourceManager : ResourceManager
        {
            /// <summary>
            /// Every call returns a new bitmap, so frames are identified by comparing Tag values,
            /// not references.
            /// </summary>
            public override object GetObject(string name, CultureInfo culture)
            {
                return new Bitmap(1, 1) { Tag = name };
            }
        }

        [Fact]
        public void Timer2_CyclesTheOfflineFrames_AndLeavesOtherModelsAlone()
        {
            FieldInfo resourceMan = typeof(Properties.Resources).GetField("resourceMan", BindingFlags.Static | BindingFlags.NonPublic);
            // Properties.Resources caches its manager in this static field, so replacing it makes
            // every image lookup go through TaggingResourceManager.
            resourceMan.SetValue(null, new TaggingResourceManager());
            try
            {
                Start("ModelD_Offline_Mice");
                Timer timer2 = Field<Timer>("timer2");
                PictureBox back = Field<PictureBox>("PicBackImage");
                Assert.True(timer2.Enabled);

                // The expected frame cycle is image, frame 2, frame 3, then back to the first
                // image.
                Func<Bitmap>[] frames = { Properties.Resources.ModelDOfflineBackImage, Properties.Resources.ModelDOfflineBackFrame2, Properties.Resources.ModelDOfflineBackFrame3, Properties.Resources.ModelDOfflineBackImage };
                foreach (Func<Bitmap> frame in frames)
                {
                    Raise(timer2, "OnTick", EventArgs.Empty);
                    Assert.Equal(frame().Tag, back.BackgroundImage.Tag);
                }

                form.SelectModelOK(1);
                // After switching to row 1, four ticks must leave this same Image instance in
                // place.
                Image poseidon = back.BackgroundImage;
                for (int i = 0; i < 4; i++)
                {
                    Raise(timer2, "OnTick", EventArgs.Empty);
                }
                Assert.Same(poseidon, back.BackgroundImage);
            }
            finally
            {
                // Clearing the field lets the next resource access create the normal manager again
                // for later tests.
                resourceMan.SetValue(null, null);
            }
        }
    }
}
