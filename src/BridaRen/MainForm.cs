/*
 * Finds a chosen mouse model and its dongle among one vendor's HID devices, reads their four-byte
 * RF addresses through 65-byte feature reports, and guides the user through pairing them.
 * SelectModelOK applies a model from setting.ini by swapping images and loading VID/PID strings
 * into labels that PluginInOut uses as match keys. PluginInOut runs on each device-list change,
 * turns presence changes into DeviceArrived or DeviceRemoved, and advances the TestSwitchOut bits
 * that picSuccess_Click starts, ending in JudgePass. Rows 9 and 11 pair instead through
 * timer1_Tick polling a pair status. bAllowScaning and bPairInProgress are shared flags that hold
 * off scans and second clicks while a pairing runs.
 */
using AppSettings;
using FileLogging;
using BridaRen.Properties;
using HidDeviceControl;
using HidSharp;
using INI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace BridaRen
{
    public partial class MainForm : Form
    {
        bool bShowPopup;
        bool bEnterPair;
        /// <summary>
        /// Gate checked first by PluginInOut. The pairing code clears it while the mouse is
        /// expected to vanish and come back under new IDs; the success, failure and timeout
        /// branches of those flows set it back to true so device-change scans resume.
        /// </summary>
        bool bAllowScaning = true;
        /// <summary>
        /// Snapshot of all HID devices keyed by DevicePath, taken when a scan-pair starts;
        /// timer1_Tick compares the current list against it to spot devices that appeared
        /// afterwards.
        /// </summary>
        Dictionary<string, HidDevice> dConnectedDeviceLists = new Dictionary<string, HidDevice>();
        /// <summary>
        /// Rebuilt on each timer1_Tick from the current device list; only its entries absent from
        /// the start snapshot are examined.
        /// </summary>
        Dictionary<string, HidDevice> dConnectedDeviceListsAfterPairTimerStarted = new Dictionary<string, HidDevice>();
        /// <summary>
        /// Countdown in timer1 ticks for a scan-pair, reset to 30 when one starts and shown
        /// zero-padded as SCANNING...NNS. At 500 ms per tick, 30 ticks span about 15 seconds.
        /// </summary>
        int nTimeFor30s = 40;
        /// <summary>
        /// Persisted settings whose SelectModelNo holds the current model name; SelectModelOK
        /// writes it and MainForm_FormClosing saves it. MainForm_Load creates it before
        /// GetModelNos, SelectModelOK or timer2_Tick read it.
        /// </summary>
        public TestSetting testSettings;
        /// <summary>
        /// Dropdown row from 1 to 11, set by Control_MouseMove and GetModelNos and passed to
        /// SelectModelOK. Values 9 and 11 switch picSuccess_Click and the pair-button rule to the
        /// scan-pair flow, where only the mouse has to be found.
        /// </summary>
        public int nIndex;

        /// <summary>
        /// True while the model dropdown is open; PicViewName_Click toggles it and SelectModelOK
        /// clears it when a row is chosen.
        /// </summary>
        bool bViewNameOnClick;
        /// <summary>
        /// Section names from setting.ini; GetModelNos searches it from position 1 to find the
        /// selected model's row.
        /// </summary>
        List<string> ModelNos = new List<string>();
        FileLogWriter logWriter;

        /// <summary>
        /// Last HID device that matched the mouse keys in PluginInOut. GetRFAddress,
        /// picSuccess_Click and the pair-status calls send their feature reports to it, and the
        /// pairing flows replace it when the mouse reappears under a new VID/PID.
        /// </summary>
        HidDevice tbTargetMouseDev;
        /// <summary>
        /// Last HID device that matched the dongle keys; its RF address is the one sent to the
        /// mouse during a direct pairing.
        /// </summary>
        HidDevice tbTargetDongleDev;


        /// <summary>
        /// Animation step for timer2_Tick, 1 to 3 for the animated model; SelectModelOK resets it
        /// to 0 so a new selection starts on frame 1.
        /// </summary>
        int nBackgroundFrame = 0;

        /// <summary>
        /// Presence latch for the mouse: 1 once DeviceArrived has run for it and 0 after
        /// DeviceRemoved, so PluginInOut reports only transitions and not every rescan.
        /// </summary>
        int TestMouseOut;//鼠标输出
        /// <summary>
        /// The same presence latch for the dongle.
        /// </summary>
        int TestDongleOut; //dongle 输出
        /// <summary>
        /// Progress bits of a direct pairing: picSuccess_Click sets 0x01, 0x02 is added when the
        /// mouse disappears while the value is 1, and 0x04 when it reappears while the value is 3.
        /// PluginInOut calls JudgePass at 7 and resets it to 0; removing the dongle also resets it.
        /// </summary>
        int TestSwitchOut;

        /// <summary>
        /// Sends a feature report and fills the reply buffer; every HID exchange in this form goes
        /// through this one instance.
        /// </summary>
        HidDeviceController hidController = new HidDeviceController();

        string vidDongle = "";
        string pidDongle = "";

        /// <summary>
        /// The selected model's PID string from setting.ini, matched as a substring of each device
        /// key in PluginInOut to recognise the mouse.
        /// </summary>
        string pidMouse = "";
        /// <summary>
        /// Matched alongside pidMouse; an empty value matches any key, because string.Contains("")
        /// is true.
        /// </summary>
        string vidMouse = "";

        /// <summary>
        /// Dongle VID key from the model's DongleFindByMouseVID entry; PluginInOut and
        /// picSuccess_Click read its Text as a match key, not only for display.
        /// </summary>
        Label labelDongleDevice_Vendor = new Label();
        /// <summary>
        /// Dongle PID key from DongleFindByMousePID, set to 0x0000 when the entry is absent;
        /// JudgeGoldenDongleKitPIDs compares model sections against it.
        /// </summary>
        Label labelDongleDevice_Product = new Label();
        /// <summary>
        /// Display-only dongle release number, written with a 0x prefix when the dongle arrives.
        /// </summary>
        Label labelDongleDevice_Version = new Label();

        /// <summary>
        /// VID and PID list of the golden dongle kit from the GamingDongleKit1Golden section;
        /// pidGolden may hold several section names separated by ';' for JudgeGoldenDongleKitPIDs.
        /// </summary>
        string vidGolden = "";
        string pidGolden = "";

        /// <summary>
        /// Mouse VID, PID and release shown to the user; DeviceArrived replaces the INI values with
        /// 0x-prefixed hex taken from the found device.
        /// </summary>
        Label lblProductName = new Label();
        Label lblVendorName = new Label();
        Label lblVersion = new Label();
        /// <summary>
        /// Dongle RF address as four colon-separated hex bytes; JudgePass needs a ':' in it, and
        /// picSuccess_Click parses it into the pairing request.
        /// </summary>
        Label lbDongleRFAddress = new Label();
        /// <summary>
        /// Mouse RF address in the same form; JudgePass passes when it equals the dongle's.
        /// </summary>
        Label lbMouseRFAddress = new Label();
        /// <summary>
        /// Holds PASS, FAIL or DISCONNECT; JudgePass checks for PASS so one pairing shows the
        /// success dialog only once.
        /// </summary>
        Label labelTestStatus = new Label();

        /// <summary>
        /// Success dialog, created anew for each pass and shown modally.
        /// </summary>
        PairSuccessFormWithBg PsForm;
        /// <summary>
        /// Set when a pairing starts and cleared on each outcome. A second click while it is set
        /// returns at once, and JudgePass reports a pass only while it is set.
        /// </summary>
        bool bPairInProgress = false;
        #region implem fields

        /// <summary>
        /// Only HID devices with this vendor ID are examined by PluginInOut; in hex it is 258A, the
        /// form it takes in the VID_ part of each device key.
        /// </summary>
        int nHidVendorId = 9610;

        #endregion

        #region Form1 init
        /// <summary>
        /// Layout first, then the not-found cards and the disabled pair button, so the form opens
        /// with nothing detected.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            ResetCardBackground();
        }

        /// <summary>
        /// Each not-found/found image pair sits at the same spot in the designer layout, so
        /// toggling visibility swaps the picture. picSuccess and picFail likewise share the
        /// pair-button spot, and only picSuccess handles clicks.
        /// </summary>
        private void ResetCardBackground()
        {
            PicMouse.Visible = true;
            PicMouseSearched.Visible = false;
            PicDongle.Visible = true;
            PicDongleSearched.Visible = false;

            picSuccess.Visible = false;
            picFail.Visible = true;
        }


        public void SetupLog()
        {
            DateTime currentTime = DateTime.Now;
            currentTime = currentTime.ToLocalTime();
            currentTime.ToString("yyyy-MM-dd_hh:mm:ss.fff");
            System.Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            version.ToString();
        }

        /// <summary>
        /// When called off the UI thread, posts the same call back onto it with BeginInvoke and
        /// returns without waiting.
        /// </summary>
        void ThreadUpdateDongleMouseStatus(string msgStr)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => ThreadUpdateDongleMouseStatus(msgStr)));
            }
        }



        /// <summary>
        /// Loads the section names, then either hides the model-name strip and shows the default
        /// background (GetFirstPicWhenStartUp is YES or missing), or finds the selected model's row
        /// and applies it through SelectModelOK.
        /// </summary>
        public void GetModelNos()
        {
            INI.IniFile IniSetting = new INI.IniFile(AppDomain.CurrentDomain.BaseDirectory + "setting.ini");
            ModelNos = IniSetting.ReadSections(AppDomain.CurrentDomain.BaseDirectory + "setting.ini");
            string t = IniSetting.ReadString("SelectModelNo", "SelectModelNo", "viper_ultimate");
            t = testSettings.SelectModelNo;
            string GetFirstPicWhenStartUp = IniSetting.ReadString("SelectModelNo", "GetFirstPicWhenStartUp", "YES");

            // The comparison is exact and case-sensitive; any value other than YES takes the
            // model-restoring branch.
            if (GetFirstPicWhenStartUp == "YES")
            {
                // Detaching the click handler keeps the dropdown closed for the rest of the
                // session in this mode.
                picViewName.Click -= PicViewName_Click;
                picViewName.Visible = false;
                PicBackImage.BackgroundImage = Properties.Resources.DefaultBackImage();
            }
            else
            {
                // Counting starts at section position 1, so position 0 is never a candidate.
                // Example: sections [S, A, B] and model B give i=1 no match (index 2), then i=2
                // matches, result 2. With no match the result equals ModelNos.Count, and with
                // fewer than two sections it stays 1; SelectModelOK maps unknown numbers to its
                // default.
                int CorrectIndex = 1;
                for (int i = 1; i < ModelNos.Count; i++)
                {
                    if (t == ModelNos[i].Trim())
                    { break; }
                    CorrectIndex++;
                }
                nIndex = CorrectIndex;
                SelectModelOK(CorrectIndex);
            }
            // Forces a full collection, waits for pending finalizers, then collects again so
            // objects freed by those finalizers are reclaimed too.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }



        /// <summary>
        /// Shows or hides the eleven separator labels line1 to line11 and reshapes each into a
        /// 220×2 bar; they are looked up by name in this.Controls, so each name must exist on the
        /// form.
        /// </summary>
        public void ShowAllLines(bool bShow = true)
        {

            for (int i = 1; i <= 11; i++)
            {
                this.Controls["line" + i].Visible = bShow;
                this.Controls["line" + i].Height = 2;
                this.Controls["line" + i].Width = 220;
            }
        }

        /// <summary>
        /// Startup order matters: INI values and TestSetting load first, then the model's images
        /// and match labels, then GetModelNos (which may apply the model again through
        /// SelectModelOK), and only then device scanning, so the first PluginInOut already has its
        /// match keys.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            labelFlashPercent.Text = "";
            ShowAllLines(false);
            // Appends the assembly version to the title bar.
            this.Text += " " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            INI.IniFile ini = new INI.IniFile(AppDomain.CurrentDomain.BaseDirectory + "setting.ini");

            //Gaming Dongle Kit 1 (Golden) - help get mouse Confirm Round ref VID PID
            vidGolden = ini.ReadString("GamingDongleKit1Golden", "VID", "");
            pidGolden = ini.ReadString("GamingDongleKit1Golden", "PID", "");

            string strModelNo = ini.ReadString("SelectModelNo", "SelectModelNo", "viper_ultimate");

            //load model list
            testSettings = new TestSetting();
            //至少选择一个机型
            strModelNo = testSettings.SelectModelNo;
            // Contains rather than equality picks the images, so names are tested in this order;
            // GamingDongleKit1Golden and unmatched names keep the images set in
            // InitializeComponent.
            if (strModelNo.Contains("PoseidonUltimate"))
            {
                picViewName.BackgroundImage = Properties.Resources.PoseidonUltimateNameImage();
                PicBackImage.BackgroundImage = Properties.Resources.PoseidonUltimateBackImage();
            }
            else if (strModelNo.Contains("Model_D_Ultimate"))
            {
                picViewName.BackgroundImage = Properties.Resources.ModelDUltimateNameImage();
                PicBackImage.BackgroundImage = Properties.Resources.ModelDUltimateBackImage();
            }
            else if (strModelNo.Contains("Model_O2Ultimate_White"))
            {
                picViewName.BackgroundImage = Properties.Resources.ModelO2UltimateWhiteNameImage();
                PicBackImage.BackgroundImage = Properties.Resources.ModelO2UltimateWhiteBackImage();
            }
            else if (strModelNo.Contains("ModelOUltimateWhite"))
            {
                picViewName.BackgroundImage = Properties.Resources.ModelOUltimateWhiteNameImage();
                PicBackImage.BackgroundImage = Properties.Resources.ModelOUltimateWhiteBackImage();
            }
            else if (!strModelNo.Contains("GamingDongleKit1Golden"))
            {
                if (strModelNo.Contains("ModelD_Offline_Mice"))
                {
                    picViewName.BackgroundImage = Properties.Resources.ModelDOfflineNameImage();
                    PicBackImage.BackgroundImage = Properties.Resources.ModelDOfflineBackImage();
                }
                else if (strModelNo.Contains("ModelOFox_Mice"))
                {
                    picViewName.BackgroundImage = Properties.Resources.ModelOFoxNameImage();
                    PicBackImage.BackgroundImage = Properties.Resources.ModelOFoxBackImage();
                }
                else if (strModelNo.Contains("ModelO2_Mice"))
                {
                    picViewName.BackgroundImage = Properties.Resources.ModelO2NameImage();
                    PicBackImage.BackgroundImage = Properties.Resources.ModelO2BackImage();
                }
                else if (strModelNo.Contains("ModelONOver550_Mice"))
                {
                    picViewName.BackgroundImage = Properties.Resources.ModelONOver550NameImage();
                    PicBackImage.BackgroundImage = Properties.Resources.ModelONOver550BackImage();
                }
                else if (strModelNo.Contains("ModelOUnder550_Mice"))
                {
                    picViewName.BackgroundImage = Properties.Resources.ModelOUnder550NameImage();
                    PicBackImage.BackgroundImage = Properties.Resources.ModelOUnder550BackImage();
                }
                else if (strModelNo.Contains("ModelO1piUltimate"))
                {
                    picViewName.BackgroundImage = Properties.Resources.ModelO1piUltimateNameImage();
                    PicBackImage.BackgroundImage = Properties.Resources.ModelO1piUltimateBackImage();
                }
                else if (strModelNo.Contains("Model_D2_Mini_Mice"))
                {
                    picViewName.BackgroundImage = Properties.Resources.ModelD2MiniNameImage();
                    PicBackImage.BackgroundImage = Properties.Resources.ModelD2MiniBackImage();
                }
            }

            // These labels are PluginInOut's match keys, loaded here before scanning begins.
            labelDongleDevice_Vendor.Text = ini.ReadString(strModelNo, "DongleFindByMouseVID", "");

            labelDongleDevice_Product.Text = ini.ReadString(strModelNo, "DongleFindByMousePID", "");
            if (labelDongleDevice_Product.Text == "")
            {
                // A placeholder PID keeps the dongle test in PluginInOut in its PID-and-VID branch
                // instead of the VID-only one.
                labelDongleDevice_Product.Text = "0x0000";
            }

            lblVendorName.Text = ini.ReadString(strModelNo, "VID", "");

            lblProductName.Text = ini.ReadString(strModelNo, "PID", "");

            // Mouse match key; the same PID string also fills lblProductName for display.
            pidMouse = ini.ReadString(strModelNo, "PID", "");

            // Clips the dropdown picture to rounded corners once at load.
            InitDropDownPicModel();

            GetModelNos();

            // HidSharp's shared device list: the Changed handler rescans on each plug or unplug,
            // and the direct call handles devices already present at startup. Exceptions from
            // either are swallowed.
            DeviceList list = DeviceList.Local;
            try
            {
                list.Changed += delegate (object sender1, DeviceListChangedEventArgs e1)
                {
                    PluginInOut(list);
                };
                PluginInOut(list);
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Decides whether a device key counts as a golden-kit mouse for the current dongle.
        /// strGoldenDongleKitPIDs names one or more INI sections separated by ';'; each key in a
        /// section names a model section, and the section applies only if one of those models has a
        /// DongleFindByMousePID equal to labelDongleDevice_Product.Text. The result is true when id
        /// contains an applicable section's name, e.g. a section named 1234 matches a key with
        /// PID_1234.
        /// </summary>
        public bool JudgeGoldenDongleKitPIDs(string id, string strGoldenDongleKitPIDs)
        {
            bool bResult = false;

            INI.IniFile ini = new INI.IniFile(AppDomain.CurrentDomain.BaseDirectory + "setting.ini");

            // The ';' branch tries each listed section in turn and stops at the first applicable
            // one whose name appears in id.
            if (strGoldenDongleKitPIDs.Contains(";"))
            {
                List<string> strListGoldenDongleKitPIDs = strGoldenDongleKitPIDs.Split(';').ToList();
                foreach (var OneSectionPID in strListGoldenDongleKitPIDs)
                {
                    // Each entry from the section is used as a key whose value names a model
                    // section, falling back to PoseidonUltimate when the key reads as missing.
                    List<string> lstTmp = ini.ReadSingleSection(OneSectionPID, AppDomain.CurrentDomain.BaseDirectory + "setting.ini");
                    bool bNeedProcess = false;
                    foreach (string s in lstTmp)
                    {
                        // The dongle PID label keeps the INI's form when the dongle arrives, so
                        // the result is the same before and after the dongle is found.
                        if (ini.ReadString(ini.ReadString(OneSectionPID, s, "PoseidonUltimate"), "DongleFindByMousePID", "") == labelDongleDevice_Product.Text)
                        {
                            bNeedProcess = true;
                            break;
                        }
                    }
                    // A section that matched no model leaves bResult false and the loop moves on
                    // to the next section.
                    if (bNeedProcess)
                    {
                        if (id.Contains(OneSectionPID))
                        {
                            bResult = true;
                            break;
                        }
                    }



                }
            }
            else
            {

                // Single-section form of the same test: it returns the Contains result directly
                // when the section applies and false otherwise.
                List<string> lstTmp = ini.ReadSingleSection(strGoldenDongleKitPIDs, AppDomain.CurrentDomain.BaseDirectory + "setting.ini");
                bool bNeedProcess = false;

                foreach (string s in lstTmp)
                {
                    if (ini.ReadString(ini.ReadString(strGoldenDongleKitPIDs, s, "PoseidonUltimate"), "DongleFindByMousePID", "") == labelDongleDevice_Product.Text)
                    {
                        bNeedProcess = true;
                        break;
                    }
                }
                if (bNeedProcess)
                {
                    return (id.Contains(strGoldenDongleKitPIDs));
                }



            }
            return bResult;
        }

        /// <summary>
        /// Rescans one vendor's HID devices, matches them against the dongle and mouse keys, and
        /// turns presence changes into DeviceArrived and DeviceRemoved. It is called from the
        /// DeviceList.Changed handler, at load and from BgRescan; the comparisons run inside Invoke
        /// because the keys live in label Text.
        /// </summary>
        public void PluginInOut(DeviceList list)
        {

            bool bDongleResult = false;
            bool bMouseResult = false;

            // Returns at once while a pairing step has cleared bAllowScaning; the presence latches
            // then keep their last state until a later scan.
            if (!bAllowScaning)
            {
                return;
            }


            bDongleResult = false;
            bMouseResult = false;

            this.Invoke(new Action(() =>
            {
            }));

            // Only devices reporting a 65-byte maximum feature report are considered. Each key
            // reads like "VID_258A & PID_1234 REV: 0100 " with four uppercase hex digits per
            // field, so an INI string matches only if it appears verbatim in that text.
            HidDevice[] hidDeviceList = list.GetHidDevices(nHidVendorId).ToArray();
            for (int i = 0; i < hidDeviceList.Length; i++)
            {
                if (hidDeviceList[i].GetMaxFeatureReportLength() == 65)
                {
                    string keySearch = string.Format("VID_{0} & PID_{1} REV: {2} ",

                        hidDeviceList[i].VendorID.ToString("X4"),
                        hidDeviceList[i].ProductID.ToString("X4"),
                        hidDeviceList[i].ReleaseNumberBcd.ToString("X4"),
                        hidDeviceList[i].GetMaxFeatureReportLength()
                    );

                    // Invoke waits for the lambda to finish, so i still holds this iteration's
                    // value when it runs.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // With a dongle PID key both PID and VID must appear in the key; with an
                        // empty PID only the VID is checked. There is no break, so when several
                        // devices match, the last one in the list becomes the target.
                        if (labelDongleDevice_Product.Text != "")
                        {
                            if (keySearch.Contains(labelDongleDevice_Product.Text)
                                && keySearch.Contains(labelDongleDevice_Vendor.Text))
                            {
                                tbTargetDongleDev = hidDeviceList[i];

                                bDongleResult = true;

                            }
                        }
                        else
                        {
                            if (keySearch.Contains(labelDongleDevice_Vendor.Text))
                            {
                                tbTargetDongleDev = hidDeviceList[i];

                                bDongleResult = true;
                            }
                        }

                        //for finding model by model mouse dongle
                        if (keySearch.Contains(vidMouse) && keySearch.Contains(pidMouse)
                            || keySearch.Contains(vidGolden) && JudgeGoldenDongleKitPIDs(keySearch, pidGolden))
                        {
                            tbTargetMouseDev = hidDeviceList[i];
                            bMouseResult = true;
                        }

                    }));
                }
            }


            // DeviceArrived fires only on the 0→1 change and DeviceRemoved only on 1→0, so
            // repeated Changed events with the same devices present do nothing.
            if (bDongleResult)//dongle
            {
                if (TestDongleOut == 0)
                {
                    TestDongleOut |= 0x01;
                    DeviceArrived("Dongle");
                }
            }
            else
            {
                if (TestDongleOut == 1)
                {
                    TestDongleOut = 0;
                    DeviceRemoved("Dongle");
                }
            }


            if (bMouseResult)//mouse
            {
                if (TestMouseOut == 0)
                {
                    TestMouseOut |= 0x01;
                    DeviceArrived("Mouse");

                    // Third step of a direct pairing: the mouse came back after dropping off
                    // (value 3), giving 7.
                    if (TestSwitchOut == 3)
                    {
                        TestSwitchOut |= 0x04;
                    }
                }
            }
            else
            {
                if (TestMouseOut == 1)
                {
                    TestMouseOut = 0;
                    DeviceRemoved("Mouse");
                    // Second step: the mouse dropped off after picSuccess_Click set 0x01, giving
                    // 3. Trace: 1 → 3 here → 7 when it returns → JudgePass.
                    if (TestSwitchOut == 1)
                    {
                        TestSwitchOut |= 0x02;
                    }
                }
            }

            // All three steps have been seen; JudgePass compares the RF addresses and the bits
            // restart from 0 for the next pairing.
            if (TestSwitchOut == 7)
            {

                JudgePass();
                TestSwitchOut = 0;
            }

        }

        /// <summary>
        /// Reports a pass when the mouse's RF address, read again by GetRFAddress after it
        /// reconnected, equals the dongle's. Off the UI thread it posts itself back; otherwise it
        /// returns unless a dongle address containing ':' is known, the two addresses match, status
        /// is not already PASS and a pairing is in progress.
        /// </summary>
        public void JudgePass()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => JudgePass()));
            }
            else
            {
                if (!lbDongleRFAddress.Text.Contains(":"))
                {
                    return;
                }
                /*如果鼠标和dongle地址一样是AD扫描配对成功了*/
                if (lbDongleRFAddress.Text == lbMouseRFAddress.Text)
                {
                    if (labelTestStatus.Text != "PASS" && bPairInProgress)
                    {
                        labelFlashPercent.Text = "";
                        labelFlashPercent.Refresh();
                        /*是话AD配对则弹出提示框 where picture/ 这里弹进*/
                        bPairInProgress = false;
                        this.labelTestStatus.Text = "PASS";
                        this.labelTestStatus.ForeColor = System.Drawing.Color.Green;

                        PsForm = new PairSuccessFormWithBg();
                        PsForm.StartPosition = FormStartPosition.Manual;
                        Point p = new Point(this.Left, this.Top);
                        PsForm.Location = p;


                        // Images come from the model saved in setting.ini, tested by substring in
                        // this order; names not listed keep the dialog's own images, and
                        // GamingDongleKit1Golden sets only the tips picture.
                        INI.IniFile ini = new INI.IniFile(AppDomain.CurrentDomain.BaseDirectory + "setting.ini");
                        string strSelectModelNo = ini.ReadString("SelectModelNo", "SelectModelNo", "viper_ultimate");

                        if (strSelectModelNo.Contains("PoseidonUltimate"))
                        {
                            PsForm.picMain.Image = Properties.Resources.PoseidonUltimatePairSuccessImage();

                            PsForm.picModelNoPairTips.BackgroundImage = Properties.Resources.PoseidonUltimateTipsImage();
                        }
                        else if (strSelectModelNo.Contains("Model_D_Ultimate"))
                        {
                            PsForm.picMain.Image = Properties.Resources.ModelDUltimatePairSuccessImage();

                            PsForm.picModelNoPairTips.BackgroundImage = Properties.Resources.ModelDUltimateTipsImage();
                        }
                        else if (strSelectModelNo.Contains("Model_O2Ultimate_White"))
                        {
                            PsForm.picMain.Image = Properties.Resources.ModelO2UltimateWhitePairSuccessImage();

                            PsForm.picModelNoPairTips.BackgroundImage = Properties.Resources.ModelO2UltimateWhiteTipsImage();
                        }
                        else if (strSelectModelNo.Contains("ModelOUltimateWhite"))
                        {
                            PsForm.picMain.Image = Properties.Resources.ModelOUltimateWhitePairSuccessImage();

                            PsForm.picModelNoPairTips.BackgroundImage = Properties.Resources.ModelOUltimateWhiteTipsImage();
                        }
                        else if (strSelectModelNo.Contains("GamingDongleKit1Golden"))
                        {
                            PsForm.picModelNoPairTips.BackgroundImage = Properties.Resources.GamingDongleKit1GoldenTipsImage();
                        }
                        else if (strSelectModelNo.Contains("ModelD_Offline_Mice"))
                        {
                            PsForm.picMain.Image = Properties.Resources.ModelDOfflinePairSuccessImage();

                            PsForm.picModelNoPairTips.BackgroundImage = Properties.Resources.ModelDOfflineTipsImage();
                        }
                        else if (strSelectModelNo.Contains("ModelOFox_Mice"))
                        {
                            PsForm.picMain.Image = Properties.Resources.ModelOFoxPairSuccessImage();

                            PsForm.picModelNoPairTips.BackgroundImage = Properties.Resources.ModelOFoxTipsImage();
                        }
                        else if (strSelectModelNo.Contains("ModelO2_Mice"))
                        {
                            PsForm.picMain.Image = Properties.Resources.ModelO2PairSuccessImage();

                            PsForm.picModelNoPairTips.BackgroundImage = Properties.Resources.ModelO2TipsImage();
                        }
                        else if (strSelectModelNo.Contains("ModelONOver550_Mice"))
                        {
                            PsForm.picMain.Image = Properties.Resources.ModelONOver550PairSuccessImage();

                            PsForm.picModelNoPairTips.BackgroundImage = Properties.Resources.ModelONOver550TipsImage();
                        }
                        else if (strSelectModelNo.Contains("ModelOUnder550_Mice"))
                        {
                            PsForm.picMain.Image = Properties.Resources.ModelOUnder550PairSuccessImage();

                            PsForm.picModelNoPairTips.BackgroundImage = Properties.Resources.ModelOUnder550TipsImage();
                        }
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        GC.Collect();
                        // ShowDialog blocks this handler until the user closes the dialog.
                        PsForm.ShowDialog();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Marks a device as found: shows its IDs, reads its RF address over HID, swaps its card to
        /// the found image and re-evaluates the pair button. Off the UI thread it posts itself back
        /// with BeginInvoke.
        /// </summary>
        public void DeviceArrived(string device)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => DeviceArrived(device)));
            }
            else
            {
                if (device.Contains("Mouse"))
                {
                    this.lblVendorName.BackColor = System.Drawing.Color.Green;
                    this.lblProductName.BackColor = System.Drawing.Color.Green;
                    this.lblVersion.BackColor = System.Drawing.Color.Green;

                    // The mouse labels show 0x-prefixed values and are display only, unlike the
                    // dongle labels below.
                    this.lblVendorName.Text = "0x" + tbTargetMouseDev.VendorID.ToString("X4");
                    this.lblProductName.Text = "0x" + tbTargetMouseDev.ProductID.ToString("X4");
                    this.lblVersion.Text = "0x" + tbTargetMouseDev.ReleaseNumberBcd.ToString("X4");


                    lblVendorName.ForeColor = System.Drawing.Color.White;
                    lblProductName.ForeColor = System.Drawing.Color.White;
                    lblVersion.ForeColor = System.Drawing.Color.White;

                    // A blocking HID exchange on the UI thread; tbTargetMouseDev must already be
                    // set, which PluginInOut does before calling here.
                    GetRFAddress("Mouse");

                    PicMouse.Visible = false;
                    PicMouseSearched.Visible = true;
                }

                if (device.Contains("Dongle"))
                {
                    this.labelDongleDevice_Vendor.BackColor = System.Drawing.Color.Green;
                    this.labelDongleDevice_Product.BackColor = System.Drawing.Color.Green;
                    this.labelDongleDevice_Version.BackColor = System.Drawing.Color.Green;

                    // These labels double as the match keys in PluginInOut,
                    // FindModelDongleByModelMouse and JudgeGoldenDongleKitPIDs, so they are
                    // written as the INI holds them, without 0x, and later scans still match.
                    this.labelDongleDevice_Vendor.Text = tbTargetDongleDev.VendorID.ToString("X4");
                    this.labelDongleDevice_Product.Text = tbTargetDongleDev.ProductID.ToString("X4");
                    this.labelDongleDevice_Version.Text = "0x" + tbTargetDongleDev.ReleaseNumberBcd.ToString("X4");

                    labelDongleDevice_Vendor.ForeColor = System.Drawing.Color.White;
                    labelDongleDevice_Product.ForeColor = System.Drawing.Color.White;
                    labelDongleDevice_Version.ForeColor = System.Drawing.Color.White;

                    GetRFAddress("Dongle");

                    PicDongle.Visible = false;
                    PicDongleSearched.Visible = true;
                }

                // The pair button is enabled when both cards show found, or for rows 9 and 11 when
                // the mouse alone is found, since picSuccess_Click pairs those rows through the
                // timer1 scan.
                if ((PicMouseSearched.Visible && PicDongleSearched.Visible) || ((nIndex == 9 || nIndex == 11) && PicMouseSearched.Visible))
                {
                    picSuccess.Visible = true;
                    picFail.Visible = false;
                }
                else
                {
                    picFail.Visible = true;
                    picSuccess.Visible = false;
                }
            }
        }



        /// <summary>
        /// Reverses DeviceArrived for the named device, sets the status to DISCONNECT and
        /// re-evaluates the pair button with the same rule.
        /// </summary>
        public void DeviceRemoved(string device)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => DeviceRemoved(device)));
            }
            else
            {
                if (device.Contains("Mouse"))
                {
                    this.lblVendorName.BackColor = System.Drawing.Color.White;
                    this.lblProductName.BackColor = System.Drawing.Color.White;
                    this.lblVersion.BackColor = System.Drawing.Color.White;
                    this.lbMouseRFAddress.BackColor = System.Drawing.Color.White;


                    lblVendorName.ForeColor = System.Drawing.Color.Black;
                    lblProductName.ForeColor = System.Drawing.Color.Black;
                    lblVersion.ForeColor = System.Drawing.Color.Black;
                    lbMouseRFAddress.ForeColor = System.Drawing.Color.Black;

                    PicMouse.Visible = true;
                    PicMouseSearched.Visible = false;
                }

                if (device.Contains("Dongle"))
                {
                    // Losing the dongle discards any direct-pairing progress, so the TestSwitchOut
                    // sequence must start over.
                    TestSwitchOut = 0;
                    this.labelDongleDevice_Vendor.BackColor = System.Drawing.Color.White;
                    this.labelDongleDevice_Product.BackColor = System.Drawing.Color.White;
                    this.labelDongleDevice_Version.BackColor = System.Drawing.Color.White;
                    this.lbDongleRFAddress.BackColor = System.Drawing.Color.White;


                    labelDongleDevice_Vendor.ForeColor = System.Drawing.Color.Black;
                    labelDongleDevice_Product.ForeColor = System.Drawing.Color.Black;
                    labelDongleDevice_Version.ForeColor = System.Drawing.Color.Black;
                    lbDongleRFAddress.ForeColor = System.Drawing.Color.Black;

                    PicDongle.Visible = true;
                    PicDongleSearched.Visible = false;
                }

                labelTestStatus.Text = "DISCONNECT";
                labelTestStatus.ForeColor = System.Drawing.Color.Black;

                if ((PicMouseSearched.Visible && PicDongleSearched.Visible) || ((nIndex == 9 || nIndex == 11) && PicMouseSearched.Visible))
                {
                    picSuccess.Visible = true;
                    picFail.Visible = false;
                }
                else
                {
                    picFail.Visible = true;
                    picSuccess.Visible = false;
                }
            }
        }

        /// <summary>
        /// Asks the mouse or the dongle for its RF address in one feature-report exchange and
        /// writes it into the matching label. Any name other than Mouse reads the dongle, and the
        /// chosen device reference must be non-null.
        /// </summary>
        public void GetRFAddress(string device)
        {
            HidDevice targetDev = null;
            if (device == "Mouse")
            {
                targetDev = tbTargetMouseDev;
            }
            else
            {
                targetDev = tbTargetDongleDev;
            }
            // Both buffers take the device's maximum feature report length, 65 for each device
            // PluginInOut accepts, so indexes up to 10 are in range.
            byte[] sendBuff = new byte[targetDev.GetMaxFeatureReportLength()], rcvBuff = new byte[targetDev.GetMaxFeatureReportLength()];

            int Times = 200;
            sendBuff[4] = 0x04;
            sendBuff[6] = 0x8A;

            hidController.Execute(targetDev, sendBuff, rcvBuff,
            string.Format("GetSn[0x07]"), 1, Times, 3, false);

            // Reply bytes 7 to 10 become the address, e.g. 12 34 AB CD gives "12:34:AB:CD". Any
            // other status byte leaves the label unchanged, so an earlier address can remain.
            if (rcvBuff[1] == 0xA1 || rcvBuff[1] == 0xA0)//0xA0兼容老的dongle
            {
                if (device == "Mouse")
                {
                    lbMouseRFAddress.Text = rcvBuff[7].ToString("X2") + ":" + rcvBuff[8].ToString("X2") + ":" + rcvBuff[9].ToString("X2") + ":" + rcvBuff[10].ToString("X2");

                    lbMouseRFAddress.ForeColor = System.Drawing.Color.White;
                    lbMouseRFAddress.BackColor = System.Drawing.Color.Green;
                    ThreadUpdateDongleMouseStatus(lbMouseRFAddress.Text ?? "");
                }
                else
                {
                    lbDongleRFAddress.Text = rcvBuff[7].ToString("X2") + ":" + rcvBuff[8].ToString("X2") + ":" + rcvBuff[9].ToString("X2") + ":" + rcvBuff[10].ToString("X2");

                    lbDongleRFAddress.ForeColor = System.Drawing.Color.White;
                    lbDongleRFAddress.BackColor = System.Drawing.Color.Green;
                    ThreadUpdateDongleMouseStatus(lbDongleRFAddress.Text ?? "");
                }
            }
        }

        /// <summary>
        /// Finds the INI section whose DongleFindByMouseVID and DongleFindByMousePID equal the
        /// given strings exactly, skipping ModelONewLess4000_Mice, and returns its name with its
        /// VID and PID through the ref arguments. The parameters, not the same-named fields, are
        /// compared. With no match it returns "" and leaves the ref arguments as they were.
        /// </summary>
        public string FindModelDongleByModelMouse(string vidMouse, string pidMouse, ref string vidDongle, ref string pidDongle)
        {
            INI.IniFile ini = new INI.IniFile(AppDomain.CurrentDomain.BaseDirectory + "setting.ini");

            List<string> lst = ini.ReadSections(AppDomain.CurrentDomain.BaseDirectory + "setting.ini");

            string vidMouseTmp = "";
            string nModelNoDongle = "";
            foreach (string s in lst)
            {
                vidMouseTmp = ini.ReadString(s, "DongleFindByMouseVID", "");
                if (ini.ReadString(s, "DongleFindByMousePID", "") == pidMouse && vidMouseTmp == vidMouse)
                {
                    if (s != "ModelONewLess4000_Mice")
                    {
                        vidDongle = ini.ReadString(s, "VID", "");
                        pidDongle = ini.ReadString(s, "PID", "");
                        nModelNoDongle = s;
                        break;
                    }
                }
            }

            return nModelNoDongle;
        }

        /// <summary>
        /// Returns the first HID device of any vendor with a 65-byte feature report whose key
        /// contains both strings, or null when none does or enumeration throws. The strings must be
        /// bare hex as in the key; an empty string matches any device.
        /// </summary>
        public HidDevice GetTargetDev(string vid, string pid)
        {
            try
            {
                HidDevice[] hidDeviceList = HidSharp.DeviceList.Local.GetHidDevices().ToArray();

                for (int i = 0; i < hidDeviceList.Length; i++)
                {
                    if (hidDeviceList[i].GetMaxFeatureReportLength() == 65)
                    {
                        string keySearch = string.Format("VID_{0} & PID_{1} REV: {2} ",
                            hidDeviceList[i].VendorID.ToString("X4"),
                            hidDeviceList[i].ProductID.ToString("X4"),
                            hidDeviceList[i].ReleaseNumberBcd.ToString("X4"),
                            hidDeviceList[i].GetMaxFeatureReportLength()
                        );
                        if (keySearch.Contains(vid) && keySearch.Contains(pid))
                        {
                            HidDevice hidDevice = hidDeviceList[i];
                            return hidDevice;
                        }
                    }
                }
            }
            catch (Exception)
            { }

            return null;
        }
        #endregion


        #region Methods

        /// <summary>
        /// Pair button. For rows other than 9 and 11 it pairs directly: sends the dongle's RF
        /// address to the mouse, gives a 0x2037 mouse a further frame carrying another model's VID
        /// and PID, then leaves PluginInOut to see the mouse drop and return and call JudgePass.
        /// For rows 9 and 11 it snapshots the devices and starts the timer1 scan. bPairInProgress
        /// keeps a second click out until an outcome clears it.
        /// </summary>
        private void picSuccess_Click(object sender, EventArgs e)
        {
            if (nIndex != 9 && nIndex != 11)
            {
                // Both devices must be found; otherwise the click does nothing.
                if (PicMouseSearched.Visible && PicDongleSearched.Visible)
                {
                    if (!bPairInProgress)
                    {
                        bPairInProgress = true;
                    }
                    else
                    {
                        return;
                    }
                    lbMouseRFAddress.Text = "";

                    labelTestStatus.Text = "DISCONNECT";
                    labelTestStatus.ForeColor = System.Drawing.Color.Black;
                    // Lets the status label repaint before the blocking HID calls that follow.
                    Application.DoEvents();
                    Thread.Sleep(10);
                    byte[] sendBuff1 = new byte[tbTargetMouseDev.GetMaxFeatureReportLength()], rcvBuff1 = new byte[tbTargetMouseDev.GetMaxFeatureReportLength()];

                    int Times = 200;

                    sendBuff1[4] = 0x04;//方向 
                    sendBuff1[6] = 0x0A;


                    // Without a dongle address there is nothing to send, so the flag is released
                    // and the click ends.
                    if (lbDongleRFAddress.Text == "")
                    {
                        bPairInProgress = false;
                        return;
                    }
                    // Each colon-separated hex group becomes one byte from index 7 on:
                    // "12:34:AB:CD" fills bytes 7 to 10 with 0x12, 0x34, 0xAB, 0xCD.
                    string[] FAddress = lbDongleRFAddress.Text.Split(':');
                    for (int j = 0; j < FAddress.Length; j++)
                    {
                        sendBuff1[6 + j + 1] = Convert.ToByte(FAddress[j], 16);
                    }


                    hidController.Execute(tbTargetMouseDev, sendBuff1, rcvBuff1,
                        string.Format("GetSn[0x07]"), 1, Times, 3, false);
                    // Only reply status 0xA1 continues, and reply bytes 7 to 10 are shown as the
                    // mouse address; any other status releases the flag.
                    if (rcvBuff1[1] == 0xA1)
                    {
                        lbMouseRFAddress.Text = rcvBuff1[7].ToString("X2") + ":" + rcvBuff1[8].ToString("X2") + ":" + rcvBuff1[9].ToString("X2") + ":" + rcvBuff1[10].ToString("X2");

                        lbMouseRFAddress.ForeColor = System.Drawing.Color.White;
                        lbMouseRFAddress.BackColor = System.Drawing.Color.Green;
                        ThreadUpdateDongleMouseStatus(lbMouseRFAddress.Text ?? "");

                        // Mice with product ID 0x2037 take the longer sequence below; other mice
                        // need only the final frame.
                        if (tbTargetMouseDev.ProductID == 0x2037)
                        {
                            labelFlashPercent.Text = "PAIRING...";
                            labelFlashPercent.Refresh();
                            string vid = "";
                            string pid = "";
                            // Looks up the model whose dongle keys equal the found dongle's
                            // VID/PID labels, and takes that model's VID and PID for the mouse.
                            var x = FindModelDongleByModelMouse(labelDongleDevice_Vendor.Text, labelDongleDevice_Product.Text, ref vid, ref pid);

                            // No matching section: release the flag and ask the user to add the
                            // relationship to setting.ini.
                            if (x == "")
                            {
                                bPairInProgress = false;
                                System.Windows.Forms.MessageBox.Show("Please set next device NO. relationship in setting.ini file!");
                                return;
                            }

                            System.Threading.Thread.Sleep(500);

                            System.Array.Clear(sendBuff1, 0, sendBuff1.Length);
                            System.Array.Clear(rcvBuff1, 0, rcvBuff1.Length);


                            byte _sleepVal = 0x01;
                            sendBuff1[3] = _sleepVal;
                            sendBuff1[4] = 0x06;
                            sendBuff1[6] = 11;
                            sendBuff1[7] = 2;
                            sendBuff1[8] = 1;
                            // VID and PID are split into high and low bytes after any 0x prefix is
                            // dropped: "0x1A2B" becomes 0x1A then 0x2B. Each value needs at least
                            // four hex digits, or Substring throws.
                            sendBuff1[9] = Convert.ToByte(vid.Replace("0x", "").Substring(0, 2), 16);
                            sendBuff1[10] = Convert.ToByte(vid.Replace("0x", "").Substring(2, 2), 16);
                            sendBuff1[11] = Convert.ToByte(pid.Replace("0x", "").Substring(0, 2), 16);
                            sendBuff1[12] = Convert.ToByte(pid.Replace("0x", "").Substring(2, 2), 16);

                            hidController.Execute(tbTargetMouseDev, sendBuff1, rcvBuff1,
                                string.Format("GetSn[0x07]"), 3, Times, 3, false);
                            // On an accepted reply, scanning is suspended while the mouse is
                            // awaited under the new IDs, and 0x01 starts the TestSwitchOut
                            // sequence.
                            if (rcvBuff1[1] == 0xA1)
                            {
                                bAllowScaning = false;

                                TestSwitchOut |= 0x01;
                                System.Threading.Thread.Sleep(500);


                                System.Array.Clear(sendBuff1, 0, sendBuff1.Length);
                                System.Array.Clear(rcvBuff1, 0, rcvBuff1.Length);

                                sendBuff1[3] = _sleepVal;
                                sendBuff1[4] = 0x02;
                                sendBuff1[7] = 0xC0;

                                hidController.Execute(tbTargetMouseDev, sendBuff1, rcvBuff1,
                                    string.Format("GetSn[0x07]"), 1, Times, 3, false);
                                // Polls every 50 ms on the UI thread for a device with the new VID
                                // and PID, giving up after 10 seconds; both outcomes restore
                                // bAllowScaning.
                                tbTargetMouseDev = null;
                                System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
                                sw.Start();
                                while (tbTargetMouseDev == null)
                                {
                                    labelFlashPercent.Text = "PAIRING...";
                                    labelFlashPercent.Refresh();
                                    tbTargetMouseDev = GetTargetDev(vid.Replace("0x", ""), pid.Replace("0x", ""));
                                    if (tbTargetMouseDev != null)
                                    {
                                        lblProductName.Text = "0x" + pid;

                                        bAllowScaning = true;
                                        break;
                                    }
                                    if (sw.ElapsedMilliseconds > 10000)
                                    {
                                        bAllowScaning = true;
                                        bPairInProgress = false;
                                        this.labelTestStatus.Text = "FAIL";
                                        this.labelTestStatus.ForeColor = System.Drawing.Color.Red;
                                        System.Windows.Forms.MessageBox.Show("Please set next device NO. relationship in setting.ini file!");
                                        return;
                                    }
                                    System.Threading.Thread.Sleep(50);
                                }
                                // Waits 1.5 s after the device appears, then sends the same frame
                                // with byte 3 cleared to the newly found device.
                                System.Threading.Thread.Sleep(1500);
                                System.Array.Clear(sendBuff1, 0, sendBuff1.Length);

                                sendBuff1[3] = 0;
                                sendBuff1[4] = 0x02;
                                sendBuff1[7] = 0xC0;

                                hidController.Execute(tbTargetMouseDev, sendBuff1, rcvBuff1,
                                    string.Format("GetSn[0x07]"), 1, Times, 3, false);
                            }
                            else
                            {
                                bAllowScaning = true;
                                bPairInProgress = false;
                                System.Windows.Forms.MessageBox.Show("Please set next device NO. relationship in setting.ini file!");
                                return;
                            }
                        }
                        else
                        {
                            // Other mice start the TestSwitchOut sequence at once and get a single
                            // frame.
                            TestSwitchOut |= 0x01;
                            System.Threading.Thread.Sleep(50);


                            System.Array.Clear(sendBuff1, 0, sendBuff1.Length);

                            sendBuff1[4] = 0x02;
                            sendBuff1[7] = 0xC0;
                            hidController.Execute(tbTargetMouseDev, sendBuff1, rcvBuff1,
                                string.Format("GetSn[0x07]"), 1, Times, 3, false);
                        }
                    }
                    else
                    {
                        // A rejected first reply releases the flag so the button can be pressed
                        // again.
                        bPairInProgress = false;
                    }
                }
            }
            else
            {
                // Rows 9 and 11: the same re-entry guard, then the scan-pair flow that timer1_Tick
                // drives.
                if (!bPairInProgress)
                {
                    bPairInProgress = true;
                }
                else
                {
                    return;
                }


                // Snapshot of each HID path present now; timer1_Tick treats any path not in it as
                // newly appeared. Dictionary.Add throws if two entries share a path.
                HidDevice[] hidDeviceList = HidSharp.DeviceList.Local.GetHidDevices().ToArray();
                dConnectedDeviceLists.Clear();
                foreach (var device in hidDeviceList)
                {
                    dConnectedDeviceLists.Add(device.DevicePath, device);
                }

                bAllowScaning = false;
                bEnterPair = false;
                // Resets the countdown; timer1_Tick ends the scan when it reaches 0.
                nTimeFor30s = 30;

                // Pair status 0, then 1 after 500 ms, goes to the found mouse before polling
                // starts; tbTargetMouseDev must be non-null here.
                byte _sleepVal = 0x00;
                SetPairStatus(tbTargetMouseDev, _sleepVal);
                Thread.Sleep(500);
                _sleepVal = 0x01;
                SetPairStatus(tbTargetMouseDev, _sleepVal);
                timer1.Interval = 500;
                timer1.Enabled = true;
                timer1.Start();
            }
        }

        /// <summary>
        /// find model by donglePID only for finding dongle model picuter  you can see
        /// </summary>
        /// <param name="donglePID"></param>
        /// <returns></returns>
        public string FindModelByDonglePID(string donglePID)
        {
            // Returns the first section whose PID, with any 0x removed, equals donglePID exactly.
            // Callers pass ProductID.ToString("X4"), so "0x2037" or "2037" in the INI matches 2037
            // while lowercase hex digits would not; returns "" when no section matches.
            INI.IniFile ini = new INI.IniFile(AppDomain.CurrentDomain.BaseDirectory + "setting.ini");

            List<string> lst = new List<string>();

            lst = ini.ReadSections(AppDomain.CurrentDomain.BaseDirectory + "setting.ini");

            for (int i = 0; i < lst.Count; i++)
            {
                if (ini.ReadString(lst[i] ?? "", "PID", "").Replace("0x", "") == donglePID)
                {
                    return lst[i];
                }
            }

            return "";
        }

        /// <summary>
        /// One poll of the scan-pair, every 500 ms: finds HID paths that appeared since the
        /// snapshot, reads the pair status from the first new device that a VID/PID/65-byte lookup
        /// resolves (else from the original mouse), and acts on 0x02, 0x03 or the end of the
        /// countdown.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            labelFlashPercent.Text = "SCANNING..." + nTimeFor30s.ToString().PadLeft(2, '0') + "S";
            labelFlashPercent.Refresh();

            HidDevice compareDongleDev = null;
            HidDevice[] hidDeviceList = HidSharp.DeviceList.Local.GetHidDevices().ToArray();

            dConnectedDeviceListsAfterPairTimerStarted.Clear();
            foreach (var device in hidDeviceList)
            {
                dConnectedDeviceListsAfterPairTimerStarted.Add(device.DevicePath, device);
            }
            // Except compares whole key-value pairs against the snapshot, so the result holds
            // entries present now and absent when pairing started.
            var dResult = dConnectedDeviceListsAfterPairTimerStarted.Except(dConnectedDeviceLists);

            byte j = 0x00;
            if (dResult.ToList().Count == 0)
            {
                // No new device yet: ask the original target for its status.
                j = GetPairStatus(tbTargetMouseDev);
            }
            else
            {
                foreach (var deviceInList in dResult)
                {
                    // Looks the new device up again by VID and PID with a 65-byte feature report;
                    // the first hit becomes the target for this and later ticks.
                    compareDongleDev = GetTargetDev((ushort)deviceInList.Value.VendorID, (ushort)deviceInList.Value.ProductID, 65, "");
                    if (compareDongleDev != null)
                    {
                        tbTargetMouseDev = compareDongleDev;
                        if (!bEnterPair)
                        {
                            bEnterPair = true;
                        }
                        j = GetPairStatus(compareDongleDev);
                        break;
                    }
                }
            }
            // Status 0x02 ends the scan with success and 0x03 with FAIL; any other value,
            // including 0 when no new device resolves, keeps polling.
            if (j == 0x02)
            {
                timer1.Stop();
                timer1.Enabled = false;
                labelFlashPercent.Text = "";
                SetPairStatus(tbTargetMouseDev, 0x00);
                bAllowScaning = true;
                string deviceModelNo = "";
                // The model is looked up from whichever device supplied the status, by its
                // four-digit uppercase product ID.
                if (dResult.ToList().Count == 0)
                {
                    deviceModelNo = FindModelByDonglePID(tbTargetMouseDev.ProductID.ToString("X4"));
                }
                else
                {
                    deviceModelNo = FindModelByDonglePID(compareDongleDev.ProductID.ToString("X4"));
                }
                // Shows the dialog modally from inside the tick; the timer is already stopped, so
                // no further ticks arrive during it.
                ShowScanPairSuccessUI(deviceModelNo);
                bPairInProgress = false;
            }
            else if (j == 0x03)
            {
                labelFlashPercent.Text = "FAIL";
                timer1.Stop();
                timer1.Enabled = false;

                bAllowScaning = true;
                SetPairStatus(tbTargetMouseDev, 0x00);
                bPairInProgress = false;
            }

            // Example: starting at 30, the first tick shows 30 and the TIMEOUT branch runs on the
            // 30th tick.
            nTimeFor30s--;

            if (nTimeFor30s <= 0)
            {
                labelFlashPercent.Text = "TIMEOUT";
                timer1.Stop();
                timer1.Enabled = false;

                bAllowScaning = true;
                SetPairStatus(tbTargetMouseDev, 0x00);
                bPairInProgress = false;
            }
        }

        /// <summary>
        /// Builds the success dialog for a scan-paired model. An empty name falls back to the INI
        /// selection; only ModelO1piUltimate and Model_D2_Mini_Mice set images, and each also
        /// selects its row (9 or 11) through SelectModelOK, which saves that choice to setting.ini.
        /// </summary>
        public void ShowScanPairSuccessUI(string strSelectModelNoTmp)
        {
            PsForm = new PairSuccessFormWithBg();
            PsForm.StartPosition = FormStartPosition.Manual;
            Point p2 = new Point(this.Left, this.Top);
            PsForm.Location = p2;

            string strSelectModelNo = "";
            if (strSelectModelNoTmp != "") strSelectModelNo = strSelectModelNoTmp;
            else
            {
                INI.IniFile ini = new INI.IniFile(AppDomain.CurrentDomain.BaseDirectory + "setting.ini");
                strSelectModelNo = ini.ReadString("SelectModelNo", "SelectModelNo", "viper_ultimate");
            }


            if (strSelectModelNo.Contains("ModelO1piUltimate"))
            {
                PsForm.picMain.Image = Properties.Resources.ModelO1piUltimatePairSuccessImage();

                PsForm.picModelNoPairTips.BackgroundImage = Properties.Resources.ModelO1piUltimateTipsImage();

                SelectModelOK(9);
            }
            if (strSelectModelNo.Contains("Model_D2_Mini_Mice"))
            {
                PsForm.picMain.Image = Properties.Resources.ModelD2MiniPairSuccessImage();

                PsForm.picModelNoPairTips.BackgroundImage = Properties.Resources.ModelD2MiniTipsImage();

                SelectModelOK(11);

            }

            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            PsForm.ShowDialog();
        }

        /// <summary>
        /// Finds a HID device by exact VID, PID and feature report length, then compares a
        /// normalised device path with pnpID: brace-enclosed hex groups are removed, the path is
        /// lowercased and a fixed fragment is stripped. An empty pnpID accepts the first device
        /// that passes the numeric checks. Devices that throw while being inspected are skipped,
        /// and an enumeration failure gives null.
        /// </summary>
        public HidDevice GetTargetDev(ushort vid, ushort pid, int nFeatureReportLength, string pnpID)
        {
            HidDevice hidDev = null;
            string devPNPID = "";
            try
            {
                HidDevice[] hidDeviceList = HidSharp.DeviceList.Local.GetHidDevices().ToArray();

                foreach (HidDevice oneDev in hidDeviceList)
                {
                    try
                    {
                        if (oneDev.VendorID != vid)              //判断Device的VID是否与目标VID相符；
                            continue;

                        if (oneDev.ProductID != pid)             //判断Device的PID是否与目标PID相符
                            continue;

                        if (oneDev.GetMaxFeatureReportLength() != nFeatureReportLength)   //判断Device的feature length是否与目标feature length相符
                            continue;

                        // A path ending "#{0123abcd-…}" loses the whole braced part; in .NET regex
                        // a { that does not start a quantifier is a literal.
                        devPNPID = System.Text.RegularExpressions.Regex.Replace(oneDev.DevicePath, @"({[-0-9a-fA-F]+})", "");

                        devPNPID = devPNPID.ToLower().Replace("#mi_00#colxxxx#integratedxxxx#back#kbd#hid", "");
                        devPNPID = devPNPID.ToLower();

                        if (pnpID == devPNPID)
                        {
                            hidDev = oneDev;
                            break;
                        }
                        else
                        {
                            if (pnpID == "")
                            {
                                hidDev = oneDev;
                                break;
                            }
                        }

                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }

            return hidDev;
        }


        /// <summary>
        /// Sends the pair status in byte 7 and returns what Execute reports. targetDev must
        /// not be null.
        /// </summary>
        public bool SetPairStatus(HidDevice targetDev, byte status)
        {
            // Bytes 3, 4 and 6 are fixed for this request. Callers send 0 when a scan-pair ends,
            // and 0 then 1 when one starts.
            byte[] sendBuff = new byte[targetDev.GetMaxFeatureReportLength()], rcvBuff = new byte[targetDev.GetMaxFeatureReportLength()];

            int Times = 200;

            sendBuff[3] = 0x01;
            sendBuff[4] = 0x01;
            sendBuff[6] = 0x0C;
            sendBuff[7] = status;
            return hidController.Execute(targetDev, sendBuff, rcvBuff,
            string.Format("GetSn[0x07]"), 1, Times, 1, false);
        }

        /// <summary>
        /// Reads the pair status from reply byte 7 in one exchange; timer1_Tick acts on 0x02 and
        /// 0x03 and keeps polling on anything else. targetDev must be non-null.
        /// </summary>
        public byte GetPairStatus(HidDevice targetDev)
        {
            byte[] sendBuff = new byte[targetDev.GetMaxFeatureReportLength()], rcvBuff = new byte[targetDev.GetMaxFeatureReportLength()];

            int Times = 200;

            sendBuff[3] = 0x01;
            sendBuff[4] = 0x00;
            sendBuff[6] = 0x8C;
            hidController.Execute(targetDev, sendBuff, rcvBuff,
            string.Format("GetSn[0x07]"), 1, Times, 3, false);
            return rcvBuff[7];
        }

        /// <summary>
        /// Clips PicViewNamesLarge to a rounded rectangle so the dropdown image shows rounded
        /// corners, then hides it again, since the dropdown stays closed until PicViewName_Click
        /// opens it.
        /// </summary>
        public void InitDropDownPicModel()
        {
            PicViewNamesLarge.Visible = true;

            GraphicsPath path2 = new GraphicsPath();

            Rectangle baseRec = new System.Drawing.Rectangle(0, 0, PicViewNamesLarge.Width, PicViewNamesLarge.Height);

            GraphicsPath gp = GetRoundedRectPath(baseRec, 20);
            Region region = new System.Drawing.Region(gp);
            PicViewNamesLarge.Region = region;

            gp.Dispose();
            PicViewNamesLarge.Visible = false;
        }



        /// <summary>
        /// Traces a rounded rectangle clockwise from the top-left with four 90° arcs, each in a
        /// radius×radius box, so the corners are radius/2 in radius. For the dropdown's 250×347 and
        /// 20, the boxes sit at (0,0), (230,0), (230,327) and (0,327); the joins between arcs and
        /// CloseFigure supply the straight edges.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(System.Drawing.Rectangle baseRec, int radius)
        {
            int D = radius;
            System.Drawing.Rectangle r = new System.Drawing.Rectangle(baseRec.Location, new System.Drawing.Size(D, D));
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            path.AddArc(r, 180, 90);
            r.X = baseRec.Right - D;
            path.AddArc(r, 270, 90);
            r.Y = baseRec.Bottom - D;
            path.AddArc(r, 0, 90);
            r.X = baseRec.Left;
            path.AddArc(r, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Toggles the dropdown along with the name strip's expanded or collapsed image;
        /// SelectModelOK resets the flag when a row is chosen.
        /// </summary>
        private void PicViewName_Click(object sender, EventArgs e)
        {
            if (!bViewNameOnClick)
            {
                picViewName.BackgroundImage = Properties.Resources.ViewNameExpandedImage();

                PicViewNamesLarge.Visible = true;
                bViewNameOnClick = true;
            }
            else
            {
                picViewName.BackgroundImage = Properties.Resources.ViewNameCollapsedImage();
                bViewNameOnClick = false;
                PicViewNamesLarge.Visible = false;
            }
        }

        /// <summary>
        /// Applies a model row: swaps the name and background images, shows the based-on note for
        /// rows 8 to 11, closes the dropdown, stores the name in testSettings, reloads the dongle
        /// and mouse match keys from that model's INI section and saves the choice. Unknown numbers
        /// fall back to PoseidonUltimate. Row numbers must agree with Control_MouseMove's bands and
        /// the 9/11 checks in picSuccess_Click and DeviceArrived.
        /// </summary>
        public void SelectModelOK(int index)
        {

            labelBaseOnImage.Visible = false;
            string strSelectModelNo = "";
            switch (index)
            {
                case 1:
                    picViewName.BackgroundImage = Properties.Resources.PoseidonUltimateNameImage();
                    PicBackImage.BackgroundImage = Properties.Resources.PoseidonUltimateBackImage();

                    strSelectModelNo = "PoseidonUltimate";
                    break;
                case 2:
                    picViewName.BackgroundImage = Properties.Resources.ModelDUltimateNameImage();
                    PicBackImage.BackgroundImage = Properties.Resources.ModelDUltimateBackImage();
                    strSelectModelNo = "Model_D_Ultimate";
                    break;
                case 3:
                    picViewName.BackgroundImage = Properties.Resources.ModelO2UltimateWhiteNameImage();
                    PicBackImage.BackgroundImage = Properties.Resources.ModelO2UltimateWhiteBackImage();
                    strSelectModelNo = "Model_O2Ultimate_White";
                    break;
                case 4:
                    picViewName.BackgroundImage = Properties.Resources.ModelOUltimateWhiteNameImage();
                    PicBackImage.BackgroundImage = Properties.Resources.ModelOUltimateWhiteBackImage();
                    strSelectModelNo = "ModelOUltimateWhite";
                    break;
                case 5:
                    picViewName.BackgroundImage = Properties.Resources.ModelDOfflineNameImage();
                    PicBackImage.BackgroundImage = Properties.Resources.ModelDOfflineBackImage();
                    strSelectModelNo = "ModelD_Offline_Mice";
                    break;
                case 6:
                    picViewName.BackgroundImage = Properties.Resources.ModelOFoxNameImage();
                    PicBackImage.BackgroundImage = Properties.Resources.ModelOFoxBackImage();
                    strSelectModelNo = "ModelOFox_Mice";
                    break;
                case 7:
                    picViewName.BackgroundImage = Properties.Resources.ModelO2NameImage();
                    PicBackImage.BackgroundImage = Properties.Resources.ModelO2BackImage();
                    strSelectModelNo = "ModelO2_Mice";
                    break;
                case 8:
                    picViewName.BackgroundImage = Properties.Resources.ModelONOver550NameImage();
                    PicBackImage.BackgroundImage = Properties.Resources.ModelONOver550BackImage();
                    strSelectModelNo = "ModelONOver550_Mice";
                    labelBaseOnImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    labelBaseOnImage.Text = "Model I Pro-High Precision;Base On Model O2 PRO ";
                    labelBaseOnImage.Visible = true;
                    break;
                case 9:
                    picViewName.BackgroundImage = Properties.Resources.ModelO1piUltimateNameImage();
                    PicBackImage.BackgroundImage = Properties.Resources.ModelO1piUltimateBackImage();
                    strSelectModelNo = "ModelO1piUltimate";
                    labelBaseOnImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    labelBaseOnImage.Text = "Model D Small White Mouse；Development On Basic Model D ";
                    labelBaseOnImage.Visible = true;
                    break;
                case 10:
                    picViewName.BackgroundImage = Properties.Resources.ModelOUnder550NameImage();
                    PicBackImage.BackgroundImage = Properties.Resources.ModelOUnder550BackImage();
                    strSelectModelNo = "ModelOUnder550_Mice";
                    labelBaseOnImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    labelBaseOnImage.Text = "Model I Pro-High Precision;Base On Model O2 PRO ";
                    labelBaseOnImage.Visible = true;
                    break;
                case 11:
                    picViewName.BackgroundImage = Properties.Resources.ModelD2MiniNameImage();
                    PicBackImage.BackgroundImage = Properties.Resources.ModelD2MiniBackImage();
                    strSelectModelNo = "Model_D2_Mini_Mice";
                    labelBaseOnImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    labelBaseOnImage.Text = "Model D Small White Mouse；Development On Basic Model D ";
                    labelBaseOnImage.Visible = true;
                    break;
                default:
                    picViewName.BackgroundImage = Properties.Resources.PoseidonUltimateNameImage();
                    PicBackImage.BackgroundImage = Properties.Resources.PoseidonUltimateBackImage();
                    strSelectModelNo = "PoseidonUltimate";
                    break;
            }
            bViewNameOnClick = false;

            PicViewNamesLarge.Visible = false;
            ShowAllLines(false);

            testSettings.SelectModelNo = strSelectModelNo;


            INI.IniFile ini = new INI.IniFile(AppDomain.CurrentDomain.BaseDirectory + "setting.ini");

            labelDongleDevice_Vendor.Text = ini.ReadString(strSelectModelNo, "DongleFindByMouseVID", "");

            labelDongleDevice_Product.Text = ini.ReadString(strSelectModelNo, "DongleFindByMousePID", "");
            // The same 0x0000 placeholder as at load, keeping PluginInOut in its PID-and-VID
            // dongle test.
            if (labelDongleDevice_Product.Text == "")
            {
                labelDongleDevice_Product.Text = "0x0000";
            }



            lblVendorName.Text = ini.ReadString(strSelectModelNo, "VID", "");

            lblProductName.Text = ini.ReadString(strSelectModelNo, "PID", "");

            pidMouse = ini.ReadString(strSelectModelNo, "PID", "");
            Console.WriteLine(labelDongleDevice_Product.Text);
            Console.WriteLine(lblProductName.Text);
            Console.WriteLine(pidMouse);

            // Written at once so setting.ini and testSettings agree; JudgePass and
            // ShowScanPairSuccessUI read the model from the INI.
            ini.WriteString("SelectModelNo", "SelectModelNo", testSettings.SelectModelNo);

            // Restarts the background animation from its first frame.
            nBackgroundFrame = 0;
        }

        /// <summary>
        /// A click commits the row last highlighted by Control_MouseMove, then rescans in the
        /// background worker, unless one is already running, so the new keys are applied to devices
        /// already plugged in.
        /// </summary>
        private void PicViewNamesLarge_Click(object sender, EventArgs e)
        {
            SelectModelOK(nIndex);
            if (!BgRescan.IsBusy)
            {
                BgRescan.RunWorkerAsync();
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }



        /// <summary>
        /// Saves the selection both through TestSetting.Save and into setting.ini, where the next
        /// load and JudgePass read it.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            testSettings.Save();

            INI.IniFile ini = new INI.IniFile(AppDomain.CurrentDomain.BaseDirectory + "setting.ini");
            ini.WriteString("SelectModelNo", "SelectModelNo", testSettings.SelectModelNo);
        }

        #endregion


        /// <summary>
        /// Shows only line index as the highlight under the hovered row; any index outside 1 to 11
        /// hides all eleven.
        /// </summary>
        public void ShowOneLine(int index)
        {
            for (int i = 1; i <= 11; i++)
            {
                if (i != index)
                {
                    this.Controls["line" + i].Visible = false;
                }
                else
                {
                    this.Controls["line" + i].Visible = true;
                }
            }
        }

        /// <summary>
        /// Maps the pointer's Y within PicViewNamesLarge to a row by comparing it with each line's
        /// Top, offset by the picture's Top. With the designer layout (picture 137, line1 167,
        /// line2 197), row 1 covers 0 to 30 and row 2 covers 30 to 60; a boundary value goes to the
        /// earlier row because the first test wins. Below line11's offset, or at negative Y, nIndex
        /// keeps its last value.
        /// </summary>
        private void Control_MouseMove(object mover, MouseEventArgs me)
        {
            Console.WriteLine(me.Y);
            if (me.Y >= 0 && me.Y <= this.Controls["line1"].Top - PicViewNamesLarge.Top)
            {
                nIndex = 1;
                ShowOneLine(nIndex);
            }
            else if (me.Y >= this.Controls["line1"].Top - PicViewNamesLarge.Top && me.Y <= this.Controls["line2"].Top - PicViewNamesLarge.Top)
            {
                nIndex = 2;
                ShowOneLine(nIndex);
            }
            else if (me.Y >= this.Controls["line2"].Top - PicViewNamesLarge.Top && me.Y <= this.Controls["line3"].Top - PicViewNamesLarge.Top)
            {
                nIndex = 3;
                ShowOneLine(nIndex);
            }
            else if (me.Y >= this.Controls["line3"].Top - PicViewNamesLarge.Top && me.Y <= this.Controls["line4"].Top - PicViewNamesLarge.Top)
            {
                nIndex = 4;
                ShowOneLine(nIndex);
            }
            else if (me.Y >= this.Controls["line4"].Top - PicViewNamesLarge.Top && me.Y <= this.Controls["line5"].Top - PicViewNamesLarge.Top)
            {
                nIndex = 5;
                ShowOneLine(nIndex);
            }
            else if (me.Y >= this.Controls["line5"].Top - PicViewNamesLarge.Top && me.Y <= this.Controls["line6"].Top - PicViewNamesLarge.Top)
            {
                nIndex = 6;
                ShowOneLine(nIndex);
            }
            else if (me.Y >= this.Controls["line6"].Top - PicViewNamesLarge.Top && me.Y <= this.Controls["line7"].Top - PicViewNamesLarge.Top)
            {
                nIndex = 7;
                ShowOneLine(nIndex);
            }
            else if (me.Y >= this.Controls["line7"].Top - PicViewNamesLarge.Top && me.Y <= this.Controls["line8"].Top - PicViewNamesLarge.Top)
            {
                nIndex = 8;
                ShowOneLine(nIndex);
            }
            else if (me.Y >= this.Controls["line8"].Top - PicViewNamesLarge.Top && me.Y <= this.Controls["line9"].Top - PicViewNamesLarge.Top)
            {
                nIndex = 9;
                ShowOneLine(nIndex);
            }
            else if (me.Y >= this.Controls["line9"].Top - PicViewNamesLarge.Top && me.Y <= this.Controls["line10"].Top - PicViewNamesLarge.Top)
            {
                nIndex = 10;
                ShowOneLine(nIndex);
            }
            else if (me.Y >= this.Controls["line10"].Top - PicViewNamesLarge.Top && me.Y <= this.Controls["line11"].Top - PicViewNamesLarge.Top)
            {
                nIndex = 11;
                ShowOneLine(nIndex);
            }
        }

        /// <summary>
        /// BeginInvoke hands the scan back to the UI thread and returns at once, so the worker
        /// finishes immediately and PluginInOut runs on the UI thread.
        /// </summary>
        private void BgRescan_DoWork(object sender, DoWorkEventArgs e)
        {
            this.BeginInvoke(new Action(() =>
            {
                DeviceList list = DeviceList.Local;
                PluginInOut(list);
            }));
        }

        /// <summary>
        /// Runs every 2 seconds, per the designer interval of 2000. Only ModelD_Offline_Mice
        /// animates, cycling frames 1, 2, 3 and back; for other models the counter just grows until
        /// SelectModelOK sets it to zero.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            ++nBackgroundFrame;

            if (testSettings.SelectModelNo == "ModelD_Offline_Mice")
            {
                switch (nBackgroundFrame)
                {
                    case 1:
                        PicBackImage.BackgroundImage = Properties.Resources.ModelDOfflineBackImage();
                        break;
                    case 2:
                        PicBackImage.BackgroundImage = Properties.Resources.ModelDOfflineBackFrame2();
                        break;
                    case 3:
                        PicBackImage.BackgroundImage = Properties.Resources.ModelDOfflineBackFrame3();
                        nBackgroundFrame = 0;
                        break;
                    default:
                        // Any count above 3, left over from another model, restarts the cycle at
                        // the next tick.
                        nBackgroundFrame = 0;
                        break;
                }
            }
        }
    }
}
