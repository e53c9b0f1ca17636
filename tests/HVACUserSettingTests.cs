/*
 * Checks HVACUserSetting against the default HVAC.XML in Product.DataLocation. Each test gets a
 * fresh temporary user folder, which is deleted afterwards. Most tests write through one instance
 * and read through a new one, so values must reach the user file. Others expect defaults back for
 * damaged, other-version, empty, missing or out-of-range data.
 */
using System.Xml;
using AuxiliaryTools;
using WelviVio.LIB;
using Xunit;

// Product's folders are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AuxiliaryTools.Tests
{
    public class HVACUserSettingTests : IDisposable
    {
        /// <summary>
        /// The Guid suffix gives every test its own folder, so no test sees a file left by another,
        /// and the folder starts out missing.
        /// </summary>
        readonly string userFolder = Path.Combine(Path.GetTempPath(), "HVACUserSettingTests-" + Guid.NewGuid());
        string UserFile => Path.Combine(userFolder, "HVAC.XML");

        public HVACUserSettingTests()
        {
            // xUnit builds a new instance of this class before every test, so each test's
            // HVACUserSetting objects use that test's folder.
            Product.UserDataLocation = userFolder;
        }

        public void Dispose()
        {
            // Directory.Delete throws for a folder that does not exist, hence the check; the
            // recursive delete removes HVAC.XML with it.
            if (Directory.Exists(userFolder)) Directory.Delete(userFolder, true);
        }

        /// <summary>
        /// Distinct numbered strings, e.g. Values("offset", 3) gives offset0, offset1, offset2, so
        /// swapped or dropped entries show up.
        /// </summary>
        static string[] Values(string prefix, int count) =>
            Enumerable.Range(0, count).Select(i => prefix + i).ToArray();

        [Fact]
        public void Constructor_CopiesTheDefaultFileIntoAMissingUserFolder()
        {
            new HVACUserSetting();
            // Compares whole file text, so the copy must match the default file exactly, not just
            // in its values.
            Assert.Equal(File.ReadAllText(Path.Combine(Product.DataLocation, "HVAC.XML")), File.ReadAllText(UserFile));
        }

        [Fact]
        public void Constructor_RestoresADamagedFileAndReplacesAnotherVersion()
        {
            Directory.CreateDirectory(userFolder);
            // Text that is not XML at all; the next constructor is expected to replace it, giving
            // back the default AreaSelection.
            File.WriteAllText(UserFile, "not xml");
            Assert.Equal("AreaSelection", new HVACUserSetting().GetOrderPipesBySpacingSpiderConnectStyleText());

            new HVACUserSetting().WriteOrderPipesBySpacingSpiderConnectStyleText("ConfirmAreaSelection");
            XmlDocument doc = XMLOperating.LoadXml(UserFile);
            // Only the root Version attribute changes after a non-default write; the file is
            // expected to be replaced by defaults, losing ConfirmAreaSelection.
            doc.DocumentElement.SetAttribute("Version", "0.9");
            doc.Save(UserFile);
            Assert.Equal("AreaSelection", new HVACUserSetting().GetOrderPipesBySpacingSpiderConnectStyleText());
        }

        [Fact]
        public void WriteValue_IsReadBackByGetValue_AndAMissingNodeGivesEmpty()
        {
            new HVACUserSetting().WriteValue("Custom", "Color", "Red");
            HVACUserSetting setting = new HVACUserSetting();
            Assert.Equal("Red", setting.GetValue("Custom", "Color"));
            // A missing key and a missing section both give empty text, as
            // XMLOperating.GetNodeText does.
            Assert.Equal("", setting.GetValue("Custom", "Size"));
            Assert.Equal("", setting.GetValue("Missing", "Color"));

            // A later write on the same instance must keep this earlier one: the style is still
            // expected after Color is written.
            setting.WriteOrderPipesBySpacingSpiderConnectStyleText("ConfirmAreaSelection");
            setting.WriteValue("Custom", "Color", "Blue");
            Assert.Equal("ConfirmAreaSelection", new HVACUserSetting().GetOrderPipesBySpacingSpiderConnectStyleText());
        }

        [Fact]
        public void GetPumpValveText_ReadsTheDefaults()
        {
            PumpCoilSetParam pump = new HVACUserSetting().GetPumpValveText();
            Assert.Equal(7, pump.SupplyWater);
            Assert.Equal("Gate Valve", pump.DefaultValve);
        }

        [Fact]
        public void GetEquipmentCoilSetText_ReadsTheDefaults()
        {
            EquipmentCoilSetParam coil = new HVACUserSetting().GetEquipmentCoilSetText();
            // Supply, return and cool water are checked in one array, so a mismatch reports all
            // three.
            Assert.Equal(new[] { 7.0, 12.0, 7.0 }, new[] { coil.SupplyWater, coil.ReturnWater, coil.CoolWater });
            Assert.Equal("Gate Valve", coil.DefaultValve);
        }

        [Fact]
        public void WriteDuctFittingSetText_KeepsRectangularAndRoundApart()
        {
            DuctFittingSet set = new HVACUserSetting().GetDuctFittingSetText();
            // Two rectangular fittings and one round one change; Round Tee is left alone and must
            // keep its default, so writing one kind must not spill into the other.
            set.RectFitting.Elbow = "Rect A";
            set.RectFitting.TakeOff = "Rect B";
            set.RoundFitting.Elbow = "Round A";
            new HVACUserSetting().WriteDuctFittingSetText(set);

            DuctFittingSet read = new HVACUserSetting().GetDuctFittingSetText();
            Assert.Equal(new[] { "Rect A", "Rect B", "Round A", "Round Tee" },
                new[] { read.RectFitting.Elbow, read.RectFitting.TakeOff, read.RoundFitting.Elbow, read.RoundFitting.Tee });
        }

        [Fact]
        public void WritepianyishengjiangText_IsReadBackInOrder()
        {
            // Twelve entries round-trip, while ArrayWriters_IgnoreTooFewEntries shows that eleven
            // leave the stored values unchanged.
            new HVACUserSetting().WritepianyishengjiangText(Values("offset", 12));
            Assert.Equal(Values("offset", 12), new HVACUserSetting().GetpianyishengjiangText());
        }

        [Fact]
        public void WritePipeAlignText_IsReadBackInOrder()
        {
            // Each array setting has its own length: seven for pipe alignment, six for fittings
            // and twelve for offsets.
            new HVACUserSetting().WritePipeAlignText(Values("align", 7));
            Assert.Equal(Values("align", 7), new HVACUserSetting().GetPipeAlignText());
        }

        [Fact]
        public void WriteDuctAlignmentPipingFittingText_IsReadBackInOrder()
        {
            new HVACUserSetting().WriteDuctAlignmentPipingFittingText(Values("fitting", 6));
            Assert.Equal(Values("fitting", 6), new HVACUserSetting().GetDuctAlignmentPipingFittingText());
        }

        [Fact]
        public void ArrayWriters_IgnoreTooFewEntries()
        {
            HVACUserSetting setting = new HVACUserSetting();
            // Captured first, so the test needs no knowledge of the default contents.
            string[] before = setting.GetpianyishengjiangText();
            setting.WritepianyishengjiangText(Values("offset", 11));
            Assert.Equal(before, new HVACUserSetting().GetpianyishengjiangText());
        }

        [Fact]
        public void WritePipeArrangementSetting_WritesOnlyTheGivenKeys()
        {
            HVACUserSetting setting = new HVACUserSetting();
            Dictionary<string, string> all = setting.GetPipeArrangementSetting();
            all["Offset Pipe Type"] = "Steel";
            setting.WritePipeArrangementSetting(all);
            // A dictionary holding only one key must change only that key: Offset Pipe Type must
            // stay Steel, and the count must stay at eight.
            setting.WritePipeArrangementSetting(new Dictionary<string, string> { { "Layer Pipe Type", "Copper" } });

            HVACUserSetting read = new HVACUserSetting();
            Dictionary<string, string> dic = read.GetPipeArrangementSetting();
            Assert.Equal(8, dic.Count);
            Assert.Equal("Steel", read.GetValueFromDic("Offset Pipe Type", "PVC", dic));
            Assert.Equal("Copper", read.GetValueFromDic("Layer Pipe Type", "PVC", dic));
        }

        [Fact]
        public void GetValueFromDic_GivesTheDefaultForAnEmptyOrMissingKey()
        {
            HVACUserSetting setting = new HVACUserSetting();
            Dictionary<string, string> dic = setting.GetPipeArrangementSetting();
            // Backwater Trunk Type is expected to be present but empty in the defaults, so PVC
            // comes back, just as for the absent No Such Type.
            Assert.Equal("PVC", setting.GetValueFromDic("Backwater Trunk Type", "PVC", dic));
            Assert.Equal("PVC", setting.GetValueFromDic("No Such Type", "PVC", dic));
        }

        [Fact]
        public void WriteOrderPipesBySpacingSpiderConnectStyleText_IsReadBackByANewInstance()
        {
            HVACUserSetting setting = new HVACUserSetting();
            setting.WriteOrderPipesBySpacingSpiderConnectStyleText("ConfirmAreaSelection");
            Assert.Equal("ConfirmAreaSelection", new HVACUserSetting().GetOrderPipesBySpacingSpiderConnectStyleText());
        }

        [Fact]
        public void WriteBreakPipeData_IsReadBack()
        {
            // BreakType 2 is the top of the 0 to 2 range noted on BreakPipePara.
            new HVACUserSetting().WriteBreakPipeData(new BreakPipePara { BreakType = 2, OnePtBreakGap = "50", MorePtBreakGap = "1500" });
            BreakPipePara read = new HVACUserSetting().ReadBreakPipeData();
            Assert.Equal((2, "50", "1500"), (read.BreakType, read.OnePtBreakGap, read.MorePtBreakGap));
        }

        [Fact]
        public void ReadBreakPipeData_KeepsItsDefaultsForAnOutOfRangeTypeAndEmptyGaps()
        {
            // Type 3 is just past that range, and empty gaps are expected to be ignored, so the
            // read should give the field defaults 0, "0" and "3000".
            new HVACUserSetting().WriteBreakPipeData(new BreakPipePara { BreakType = 3, OnePtBreakGap = "", MorePtBreakGap = "" });
            BreakPipePara read = new HVACUserSetting().ReadBreakPipeData();
            BreakPipePara defaults = new BreakPipePara();
            Assert.Equal((defaults.BreakType, defaults.OnePtBreakGap, defaults.MorePtBreakGap),
                (read.BreakType, read.OnePtBreakGap, read.MorePtBreakGap));
        }
    }
}
