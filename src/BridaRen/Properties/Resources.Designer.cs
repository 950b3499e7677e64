namespace BridaRen.Properties {
    using System.Resources;
    using System.Reflection;
    using System.Globalization;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Drawing;
    
    [DebuggerNonUserCode()]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    internal class Resources {
        
        private static ResourceManager resourceMan;
        
        private static CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    ResourceManager temp = new ResourceManager("BridaRen.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap BitmapResource01() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(4236), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap MouseFoundImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(4244), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap MouseNotFoundImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(4280), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap BitmapResource04() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(4318), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap BitmapResource05() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(4352), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap BitmapResource06() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(4388), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap BitmapResource07() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(4428), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap BitmapResource08() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(4462), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap BitmapResource09() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(4498), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelListImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(4538), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ViewNameExpandedImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(4572), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ViewNameCollapsedImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(4618), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap BitmapResource13() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(4680), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap BitmapResource14() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(4758), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap BitmapResource15() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(4770), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelO2UltimateWhiteBackImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(4806), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelOUltimateWhiteBackImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(4844), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelD2MiniBackImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(4884), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelOUnder550BackImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(4930), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelOFoxBackImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(4980), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap PoseidonUltimateBackImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5048), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelDUltimateBackImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5086), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelDOfflineBackFrame3() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5126), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelDOfflineBackImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5186), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelDOfflineBackFrame2() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5238), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelO1piUltimateBackImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5298), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelONOver550BackImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5344), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelO2BackImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5394), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap DefaultBackImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5460), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelONOver550NameImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5474), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelOFoxNameImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5510), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelO2UltimateWhiteNameImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5552), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelD2MiniNameImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5586), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelOUltimateWhiteNameImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5628), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelDUltimateNameImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5674), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelDOfflineNameImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5710), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap PoseidonUltimateNameImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5752), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelO1piUltimateNameImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5786), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelOUnder550NameImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5828), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap DongleFoundImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5874), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap DongleNotFoundImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5908), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap BitmapResource42() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5944), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap PairButtonDisabledImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5952), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelO2UltimateWhiteTipsImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(5980), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelOUltimateWhiteTipsImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6012), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelD2MiniTipsImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6046), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelOUnder550TipsImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6086), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelOFoxTipsImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6130), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap GamingDongleKit1GoldenTipsImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6168), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelDUltimateTipsImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6210), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelO1piUltimateTipsImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6244), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelONOver550TipsImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6284), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelDOfflineTipsImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6328), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelO2TipsImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6366), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap PoseidonUltimateTipsImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6420), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap PairButtonImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6456), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap BitmapResource57() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6480), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap BitmapResource58() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6494), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap BitmapResource59() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6510), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap BitmapResource60() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6526), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap BitmapResource61() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6550), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap BitmapResource62() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6566), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelO2UltimateWhitePairSuccessImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6602), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelOUltimateWhitePairSuccessImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6650), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelD2MiniPairSuccessImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6700), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelOUnder550PairSuccessImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6756), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelOFoxPairSuccessImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6816), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap PoseidonUltimatePairSuccessImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6894), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelDUltimatePairSuccessImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6942), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelDOfflinePairSuccessImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(6992), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelO1piUltimatePairSuccessImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(7054), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelONOver550PairSuccessImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(7110), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelO2PairSuccessImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(7170), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap BitmapResource74() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(7246), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap ModelO2NameImage() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(7280), resourceCulture);
            return ((Bitmap)(obj));
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static Bitmap BitmapResource76() {
            object obj = ResourceManager.GetObject(StringPool.StringTable.Get(7328), resourceCulture);
            return ((Bitmap)(obj));
        }
    }
}
