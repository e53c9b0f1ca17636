/*
 * Keeps a per-user copy of the HVAC settings XML aligned with the default copy under
 * Product.DataLocation and hands its values to callers as strings, arrays, dictionaries and
 * parameter objects. The constructor decides which file content is used, then caches the parsed
 * document in xml and its root element in root. Getters and GetValue read those two fields.
 * WriteValue is the only member that re-reads the file and refreshes them. Each array or object
 * getter pairs with a writer that uses the same key order, so slot n in one is the same setting in
 * the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using WelviVio.LIB;
using System.IO;

namespace AuxiliaryTools
{
    /// <summary>
    /// Owns the user's copy of HVAC.XML. Reads come from the document loaded in the constructor
    /// or reloaded by WriteValue. Most writes edit the file on disk by path, so they do not change
    /// what this instance's getters return until then.
    /// </summary>
    public class HVACUserSetting
    {
        /// <summary>
        /// 配置文件
        /// </summary>
        XmlDocument xml;
        /// <summary>
        /// 配置文件路径
        /// </summary>
        String loadxmlpath;
        /// <summary>
        /// 配置文件的根节点
        /// </summary>
        XmlNode root;
        #region main
        /// <summary>
        /// 构造函数，读取用户目录下的配置文件，版本不一致时用默认配置文件覆盖
        /// </summary>
        public HVACUserSetting()
        {
            // The user copy lives in the per-user data folder and the default in the product data
            // folder, both with the same file name. Every later read and write of this instance
            // goes through loadxmlpath.
            loadxmlpath = Path.Combine(Product.UserDataLocation, "HVAC.XML");
            string defaultFilePath = Path.Combine(Product.DataLocation, "HVAC.XML");
            // On first use the default file is copied in. If the default file is absent, File.Copy
            // throws FileNotFoundException and the constructor fails.
            if (!File.Exists(loadxmlpath))
            {
                //判断路径是否存在，不存在创建该路径
                if (!System.IO.Directory.Exists(Product.UserDataLocation))
                {
                    System.IO.Directory.CreateDirectory(Product.UserDataLocation);
                }
                // No overwrite flag is needed here because the target was just checked to be
                // missing.
                File.Copy(defaultFilePath, loadxmlpath);
            }
            try
            {
                // Any load failure, such as malformed XML, falls to the catch. There the user file
                // is replaced by the default and loaded again. A failure on that second load
                // propagates out of the constructor.
                xml = XMLOperating.LoadXml(loadxmlpath);
            }
            catch
            {//保证用户设置文件的正确性
                File.Delete(loadxmlpath);
                File.Copy(defaultFilePath, loadxmlpath);
                xml = XMLOperating.LoadXml(loadxmlpath);
            }
            // Both documents are read the same way: FirstChild.NextSibling is taken as the root
            // element, so each file is expected to start with one node (normally the XML
            // declaration) before the root. The default's Version attribute is the reference.
            string defaultVersion = ((XmlElement)XMLOperating.LoadXml(defaultFilePath).FirstChild.NextSibling).GetAttribute("Version");
            root = xml.FirstChild.NextSibling;
            // Any difference, newer or older, replaces the whole user file with the default, so
            // every user value is reset to its default when versions differ. If both roots lack
            // the attribute, GetAttribute returns "" for each and no reset happens.
            if (((XmlElement)root).GetAttribute("Version") != defaultVersion)
            {
                // Overwrite is true here because the user file exists at this point.
                File.Copy(defaultFilePath, loadxmlpath, true);
                // The document is reloaded and root is found again because the old nodes belong to
                // the replaced content.
                xml = new XmlDocument();
                xml.Load(loadxmlpath);
                root = xml.FirstChild.NextSibling;
            }
        }
        /// <summary>
        /// 获取设置字典节点中的值
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="subNode"></param>
        /// <returns></returns>
        public String GetValue(String parentNode, String subNode)
        {
            // SelectSingleNode returns null when a node is absent, so the chained call throws
            // NullReferenceException. An invalid XPath throws as well. Both cases end in the
            // catch.
            try
            {
                return root.SelectSingleNode(parentNode).SelectSingleNode(subNode).InnerText;
            }
            catch (Exception)
            {
                // An empty string therefore means either a missing node, a bad path or a node
                // whose text really is empty. Callers cannot tell these apart.
                return "";
            }
        }
        /// <summary>
        /// 根据父节点及子节点，修改相应变量的值
        /// </summary>
        /// <param name="parentNode">父节点</param>
        /// <param name="subNode">子节点</param>
        /// <param name="text">值</param>
        public void WriteValue(String parentNode, String subNode, String text)
        {
            // Reload the file first so the save keeps what the path-based writers stored.
            xml = XMLOperating.LoadXml(loadxmlpath);
            root = xml.FirstChild.NextSibling;
            //读取parentNode节点是否在文档中存在
            XmlNode node1 = root.SelectSingleNode(parentNode);
            // The parent is looked up directly under root only. A missing parent is created there.
            if (node1 == null)
            {
                // parentNode is used both as an XPath and as an element name. A value such as
                // "a/b" is valid XPath but not a valid element name, so CreateElement would throw.
                node1 = xml.CreateElement(parentNode);
                root.AppendChild(node1);
            }
            // subNode is searched only inside node1. An existing node has its text replaced;
            // otherwise a new child is added with the text.
            XmlNode node2 = node1.SelectSingleNode(subNode);
            if (node2 != null)
            {
                node2.InnerText = text;
            }
            else
            {
                XmlNode node = xml.CreateElement(subNode);
                node.InnerText = text;
                node1.AppendChild(node);
            }
            // The whole document, including anything the other writers stored since the reload, is
            // saved back. After this call the getters see the current file contents.
            xml.Save(loadxmlpath);
        }
        #endregion
        #region get class

        /// <summary>
        /// 获取设置文件中的泵阀设置值
        /// </summary>
        public PumpCoilSetParam GetPumpValveText()
        {
            // Both values come from the cached document. double.Parse uses the current culture and
            // throws FormatException on empty or non-numeric text, for example "" or "abc", so a
            // missing node surfaces as an exception rather than a default.
            PumpCoilSetParam tPumpCoilPara = new PumpCoilSetParam();
            //根据字典名称及键值获取节点值
            tPumpCoilPara.SupplyWater = double.Parse(XMLOperating.GetNodeText(xml, "HVAC.Pump_Valve.PumpRule", "Supply_Water"));
            tPumpCoilPara.DefaultValve = XMLOperating.GetNodeText(xml, "HVAC.Pump_Valve.PumpRule", "Default_Valve");
            return tPumpCoilPara;
        }
        /// <summary>
        /// 获取设备盘管设置类
        /// </summary>
        /// <returns></returns>
        public EquipmentCoilSetParam GetEquipmentCoilSetText()
        {
            EquipmentCoilSetParam tEquipmentCoilSetClass = new EquipmentCoilSetParam();
            //根据字典名称及键值获取节点值
            tEquipmentCoilSetClass.SupplyWater = double.Parse(XMLOperating.GetNodeText(xml, "HVAC.EquipmentCoilSet.EquipmentCoilValue", "Supply_Water"));
            // Same parsing rule as SupplyWater: for example "60" gives 60.0, while a missing
            // Return_Water or Cold_Water node throws.
            tEquipmentCoilSetClass.ReturnWater = double.Parse(XMLOperating.GetNodeText(xml, "HVAC.EquipmentCoilSet.EquipmentCoilValue", "Return_Water"));
            tEquipmentCoilSetClass.CoolWater = double.Parse(XMLOperating.GetNodeText(xml, "HVAC.EquipmentCoilSet.EquipmentCoilValue", "Cold_Water"));
            tEquipmentCoilSetClass.DefaultValve = XMLOperating.GetNodeText(xml, "HVAC.EquipmentCoilSet.EquipmentCoilValue", "Default_Valve");
            return tEquipmentCoilSetClass;
        }
        /// <summary>
        /// 获取风管生成管件的设置类值
        /// </summary>
        /// <returns></returns>
        public DuctFittingSet GetDuctFittingSetText()
        {
            DuctFittingSet tDuctFittingSet = new DuctFittingSet();
            //根据字典名称及键值获取节点值
            tDuctFittingSet.RectFitting.Elbow = XMLOperating.GetNodeText(xml, "HVAC.DuctFittingSet.Rectangualr", "Elbow");
            tDuctFittingSet.RectFitting.Tee = XMLOperating.GetNodeText(xml, "HVAC.DuctFittingSet.Rectangualr", "Tee");
            tDuctFittingSet.RectFitting.Cross = XMLOperating.GetNodeText(xml, "HVAC.DuctFittingSet.Rectangualr", "Cross");
            tDuctFittingSet.RectFitting.TYDF = XMLOperating.GetNodeText(xml, "HVAC.DuctFittingSet.Rectangualr", "TYDF");
            tDuctFittingSet.RectFitting.Transition = XMLOperating.GetNodeText(xml, "HVAC.DuctFittingSet.Rectangualr", "Transition");
            tDuctFittingSet.RectFitting.TakeOff = XMLOperating.GetNodeText(xml, "HVAC.DuctFittingSet.Rectangualr", "TakeOff");
            // Round fitting values are stored under the same parent element as the rectangular
            // ones, with a "Round" prefix on the key. There is no round take-off key.
            tDuctFittingSet.RoundFitting.Elbow = XMLOperating.GetNodeText(xml, "HVAC.DuctFittingSet.Rectangualr", "RoundElbow");
            tDuctFittingSet.RoundFitting.Tee = XMLOperating.GetNodeText(xml, "HVAC.DuctFittingSet.Rectangualr", "RoundTee");
            tDuctFittingSet.RoundFitting.Cross = XMLOperating.GetNodeText(xml, "HVAC.DuctFittingSet.Rectangualr", "RoundCross");
            tDuctFittingSet.RoundFitting.TYDF = XMLOperating.GetNodeText(xml, "HVAC.DuctFittingSet.Rectangualr", "RoundTYDF");
            tDuctFittingSet.RoundFitting.Transition = XMLOperating.GetNodeText(xml, "HVAC.DuctFittingSet.Rectangualr", "RoundTransition");
            return tDuctFittingSet;
        }
        /// <summary>
        /// 获取设置文件中水管避让设置值
        /// </summary>
        public String[] GetpianyishengjiangText()
        {
            // The array is fixed at 12 slots. Slot order matches WritepianyishengjiangText, so
            // texts[5] here is the Set_Offset_Expression value that writer's texts[5] stores.
            String[] texts = { "", "", "", "", "", "", "", "", "", "", "", "" };
            texts[0] = XMLOperating.GetNodeText(xml, "HVAC.PipeOffsetSettings", "Pipe_Speed");
            texts[1] = XMLOperating.GetNodeText(xml, "HVAC.PipeOffsetSettings", "Set_Offset_Value");
            texts[2] = XMLOperating.GetNodeText(xml, "HVAC.PipeOffsetSettings", "The_Parent_Waterway_Diameter_Is_Not_Offset");
            texts[3] = XMLOperating.GetNodeText(xml, "HVAC.PipeOffsetSettings", "The_Parent_Waterway_Section_Size_Is_Not_Offset");
            texts[4] = XMLOperating.GetNodeText(xml, "HVAC.PipeOffsetSettings", "When_Both_Conditions_Are_Not_Met_Whether_Offset");
            texts[5] = XMLOperating.GetNodeText(xml, "HVAC.PipeOffsetSettings", "Set_Offset_Expression");
            texts[6] = XMLOperating.GetNodeText(xml, "HVAC.PipeOffsetSettings", "Is_It_Fixed_Offset");
            texts[7] = XMLOperating.GetNodeText(xml, "HVAC.PipeOffsetSettings", "Boundary_Offset_Direction_Setting");
            texts[8] = XMLOperating.GetNodeText(xml, "HVAC.PipeOffsetSettings", "Custom_Elevation_Value");
            texts[9] = XMLOperating.GetNodeText(xml, "HVAC.PipeOffsetSettings", "System_Layer");
            texts[10] = XMLOperating.GetNodeText(xml, "HVAC.PipeOffsetSettings", "Layer_Elevation");
            texts[11] = XMLOperating.GetNodeText(xml, "HVAC.PipeOffsetSettings", "Default_Pipe_Type");
            return texts;
        }
        #endregion
        #region save
        /// <summary>
        /// 设置文件，相应的写入选择，避让生成
        /// </summary>
        /// <param name="texts">相应值</param>
        public void WritepianyishengjiangText(String[] texts)
        {
            // Arrays shorter than 12 write nothing at all, not even the leading slots. Extra slots
            // beyond index 11 are ignored. A null array makes Count() throw ArgumentNullException.
            if (texts.Count() >= 12)
            {
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.PipeOffsetSettings", "Pipe_Speed", texts[0]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.PipeOffsetSettings", "Set_Offset_Value", texts[1]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.PipeOffsetSettings", "The_Parent_Waterway_Diameter_Is_Not_Offset", texts[2]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.PipeOffsetSettings", "The_Parent_Waterway_Section_Size_Is_Not_Offset", texts[3]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.PipeOffsetSettings", "When_Both_Conditions_Are_Not_Met_Whether_Offset", texts[4]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.PipeOffsetSettings", "Set_Offset_Expression", texts[5]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.PipeOffsetSettings", "Is_It_Fixed_Offset", texts[6]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.PipeOffsetSettings", "Boundary_Offset_Direction_Setting", texts[7]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.PipeOffsetSettings", "Custom_Elevation_Value", texts[8]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.PipeOffsetSettings", "System_Layer", texts[9]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.PipeOffsetSettings", "Layer_Elevation", texts[10]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.PipeOffsetSettings", "Default_Pipe_Type", texts[11]);
            }
        }
        /// <summary>
        /// 设置文件，相应的写入相应值
        /// </summary>
        /// <param name="texts">相应值</param>
        public void WritePipeAlignText(String[] texts)
        {
            // The same all-or-nothing rule applies with 7 slots: an array of 6 changes no setting
            // on disk.
            if (texts.Count() >= 7)
            {
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.PipeLayOutSet", "System_Elevation", texts[0]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.PipeLayOutSet", "Layer_Alignment", texts[1]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.PipeLayOutSet", "Horizontal_Alignment", texts[2]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.PipeLayOutSet", "Vertical_Alignment", texts[3]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.PipeLayOutSet", "Ucs_World_Format_Up", texts[4]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.PipeLayOutSet", "Virtual_Pipe_Model", texts[5]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.PipeLayOutSet", "Display_Collision_Button", texts[6]);
            }
        }
        /// <summary>
        /// 获取设置文件，相应值的参数
        /// </summary>
        /// <returns></returns>
        public String[] GetPipeAlignText()
        {
            // Seven slots in the same order as WritePipeAlignText. Values reflect the document
            // cached at construction or at the last WriteValue.
            String[] texts = { "", "", "", "", "", "", "" };
            texts[0] = XMLOperating.GetNodeText(xml, "HVAC.PipeLayOutSet", "System_Elevation");
            texts[1] = XMLOperating.GetNodeText(xml, "HVAC.PipeLayOutSet", "Layer_Alignment");
            texts[2] = XMLOperating.GetNodeText(xml, "HVAC.PipeLayOutSet", "Horizontal_Alignment");
            texts[3] = XMLOperating.GetNodeText(xml, "HVAC.PipeLayOutSet", "Vertical_Alignment");
            texts[4] = XMLOperating.GetNodeText(xml, "HVAC.PipeLayOutSet", "Ucs_World_Format_Up");
            texts[5] = XMLOperating.GetNodeText(xml, "HVAC.PipeLayOutSet", "Virtual_Pipe_Model");
            texts[6] = XMLOperating.GetNodeText(xml, "HVAC.PipeLayOutSet", "Display_Collision_Button");
            return texts;
        }
        /// <summary>
        /// 设置文件，相应的写入管件设置的相应值
        /// </summary>
        /// <param name="dfs">写入的相应值</param>
        public void WriteDuctFittingSetText(DuctFittingSet dfs)
        {
            // Each property goes to disk through its own EditNodeText call on the file path, in
            // the same key order GetDuctFittingSetText reads them.
            XMLOperating.EditNodeText(loadxmlpath, "HVAC.DuctFittingSet.Rectangualr", "Elbow", dfs.RectFitting.Elbow);
            XMLOperating.EditNodeText(loadxmlpath, "HVAC.DuctFittingSet.Rectangualr", "Tee", dfs.RectFitting.Tee);
            XMLOperating.EditNodeText(loadxmlpath, "HVAC.DuctFittingSet.Rectangualr", "Cross", dfs.RectFitting.Cross);
            XMLOperating.EditNodeText(loadxmlpath, "HVAC.DuctFittingSet.Rectangualr", "TYDF", dfs.RectFitting.TYDF);
            XMLOperating.EditNodeText(loadxmlpath, "HVAC.DuctFittingSet.Rectangualr", "Transition", dfs.RectFitting.Transition);
            XMLOperating.EditNodeText(loadxmlpath, "HVAC.DuctFittingSet.Rectangualr", "TakeOff", dfs.RectFitting.TakeOff);
            // The round fittings are written under the rectangular parent with prefixed keys,
            // mirroring the getter.
            XMLOperating.EditNodeText(loadxmlpath, "HVAC.DuctFittingSet.Rectangualr", "RoundElbow", dfs.RoundFitting.Elbow);
            XMLOperating.EditNodeText(loadxmlpath, "HVAC.DuctFittingSet.Rectangualr", "RoundTee", dfs.RoundFitting.Tee);
            XMLOperating.EditNodeText(loadxmlpath, "HVAC.DuctFittingSet.Rectangualr", "RoundCross", dfs.RoundFitting.Cross);
            XMLOperating.EditNodeText(loadxmlpath, "HVAC.DuctFittingSet.Rectangualr", "RoundTYDF", dfs.RoundFitting.TYDF);
            XMLOperating.EditNodeText(loadxmlpath, "HVAC.DuctFittingSet.Rectangualr", "RoundTransition", dfs.RoundFitting.Transition);
        }
        /// <summary>
        /// 设置文件，相应的写入管件相应的值
        /// </summary>
        /// <param name="texts">写入的相应值</param>
        public void WriteDuctAlignmentPipingFittingText(String[] texts)
        {
            // The writer needs at least 6 slots. Slot order matches
            // GetDuctAlignmentPipingFittingText.
            if (texts.Count() >= 6)
            {
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.DuctAlignmentPipingFitting", "System_Type", texts[0]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.DuctAlignmentPipingFitting", "Select_Duct_Fitting_Type", texts[1]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.DuctAlignmentPipingFitting", "Use_Default_Duct_Fittings", texts[2]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.DuctAlignmentPipingFitting", "Universal_Duct_Accessories", texts[3]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.DuctAlignmentPipingFitting", "When_No_Duct_Fittings", texts[4]);
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.DuctAlignmentPipingFitting", "Pipeline_Default_Fitting", texts[5]);
            }
        }
        /// <summary>
        /// 获取设置文件，相应的参数
        /// </summary>
        /// <returns></returns>
        public String[] GetDuctAlignmentPipingFittingText()
        {
            // Six slots, read from the cached document in the writer's order.
            String[] texts = { "", "", "", "", "", "" };
            texts[0] = XMLOperating.GetNodeText(xml, "HVAC.DuctAlignmentPipingFitting", "System_Type");
            texts[1] = XMLOperating.GetNodeText(xml, "HVAC.DuctAlignmentPipingFitting", "Select_Duct_Fitting_Type");
            texts[2] = XMLOperating.GetNodeText(xml, "HVAC.DuctAlignmentPipingFitting", "Use_Default_Duct_Fittings");
            texts[3] = XMLOperating.GetNodeText(xml, "HVAC.DuctAlignmentPipingFitting", "Universal_Duct_Accessories");
            texts[4] = XMLOperating.GetNodeText(xml, "HVAC.DuctAlignmentPipingFitting", "When_No_Duct_Fittings");
            texts[5] = XMLOperating.GetNodeText(xml, "HVAC.DuctAlignmentPipingFitting", "Pipeline_Default_Fitting");
            return texts;
        }
        #endregion
        #region Pipe Arrangement--based on the current pipe type selected by the user

        /// <summary>
        /// Returns eight entries whose keys are both the dictionary keys and the node names read,
        /// spaces included. The result is meant to be fed to WritePipeArrangementSetting or read
        /// through GetValueFromDic.
        /// </summary>
        public Dictionary<string, string> GetPipeArrangementSetting()
        {
            return new Dictionary<string, string>()
            {
              {  "Offset Pipe Type",XMLOperating.GetNodeText(xml,"HVAC.PipeArrangementSetting","Offset Pipe Type") },
              {  "Layer Pipe Type",XMLOperating.GetNodeText(xml,"HVAC.PipeArrangementSetting","Layer Pipe Type") },
              {  "Supply Water Main Type",XMLOperating.GetNodeText(xml,"HVAC.PipeArrangementSetting","Supply Water Main Type") },
              {  "Supply Water Branch Type",XMLOperating.GetNodeText(xml,"HVAC.PipeArrangementSetting","Supply Water Branch Type") },
              {  "Backwater Trunk Type",XMLOperating.GetNodeText(xml,"HVAC.PipeArrangementSetting","Backwater Trunk Type") },
              {  "Backwater Branch Type",XMLOperating.GetNodeText(xml,"HVAC.PipeArrangementSetting","Backwater Branch Type") },
              {  "Condensation Trunk Type",XMLOperating.GetNodeText(xml,"HVAC.PipeArrangementSetting","Condensation Trunk Type") },
              {  "Condensation Branch Type",XMLOperating.GetNodeText(xml,"HVAC.PipeArrangementSetting","Condensation Branch Type") },
            };
        }

        /// <summary>
        /// Each key is passed on unchanged as a node name under the pipe arrangement parent, so
        /// keys should match those produced by GetPipeArrangementSetting. An empty dictionary
        /// writes nothing.
        /// </summary>
        public void WritePipeArrangementSetting(Dictionary<String, String> dicPipeSetting)
        {
            foreach (KeyValuePair<String, String> kvp in dicPipeSetting)
            {
                XMLOperating.EditNodeText(loadxmlpath, "HVAC.PipeArrangementSetting", kvp.Key, kvp.Value);
            }
        }

        /// <summary>
        /// Looks up name by a linear scan and treats an empty value like a missing one. For
        /// example, with {"Layer Pipe Type": "PVC"}, name "Layer Pipe Type" gives "PVC". If that
        /// value is "", or the key is absent, defaultvalue is returned.
        /// </summary>
        public String GetValueFromDic(String name, String defaultvalue, Dictionary<string, string> dic)
        {
            //先根据键进行查找，如果不存在则返回默认值
            try
            {
                // For an absent key FirstOrDefault yields the default KeyValuePair, whose Value is
                // null, so ToString() throws and the catch supplies the default. A null dictionary
                // also throws inside FirstOrDefault and ends in the catch.
                if (dic.FirstOrDefault(o => o.Key == name).Value.ToString() == "")
                { return defaultvalue; }
                else
                { return dic.FirstOrDefault(o => o.Key == name).Value.ToString(); }
            }
            catch
            {
                // Every exception in the lookup is mapped to the default value.
                return defaultvalue;
            }
        }
        #endregion


        #region 道通管件设置
        /// <summary>
        /// This writes to disk only. GetOrderPipesBySpacingSpiderConnectStyleText on the same
        /// instance keeps returning the value loaded at construction or by the last WriteValue.
        /// </summary>
        public void WriteOrderPipesBySpacingSpiderConnectStyleText(String text)
        {
            // Writes one value by path. The matching getter on this instance does not see it until
            // WriteValue reloads the document.
            XMLOperating.EditNodeText(loadxmlpath, "HVAC.OrderPipesBySpacingSpiderConnectStyle", "Spider_Connect_Style", text);
        }

        /// <summary>
        /// Reads from the cached document, so it returns the value as of construction or the last
        /// WriteValue.
        /// </summary>
        public String GetOrderPipesBySpacingSpiderConnectStyleText()
        {
            return XMLOperating.GetNodeText(xml, "HVAC.OrderPipesBySpacingSpiderConnectStyle", "Spider_Connect_Style");
        }

        /// <summary>
        /// Starts from a new BreakPipePara and overwrites only the fields whose stored text is
        /// usable. Whatever BreakPipePara itself initialises stays in place for the rest. Unlike
        /// the other sections, this parent path has no "HVAC." prefix.
        /// </summary>
        public BreakPipePara ReadBreakPipeData()
        {
            BreakPipePara para = new BreakPipePara();
            //打断方式
            int tBreakType = StringTools.ToInt(XMLOperating.GetNodeText(xml, "BreakPipePara", "BreakType"), 0);
            // Only break types 0, 1 and 2 are accepted. For example, a stored "2" sets BreakType
            // to 2, while "5" or "-1" leaves the BreakType from the new object untouched.
            if (tBreakType > -1 && tBreakType < 3)
            {
                para.BreakType = tBreakType;
            }
            //单点打断间距
            string tOnePtBreakGap = XMLOperating.GetNodeText(xml, "BreakPipePara", "OnePtBreakGap");
            // An empty gap text is skipped, so the object's own OnePtBreakGap stays in place.
            if (tOnePtBreakGap != null && !string.IsNullOrEmpty(tOnePtBreakGap))
            {
                para.OnePtBreakGap = tOnePtBreakGap;
            }
            //多点打断间距
            string tMorePtBreakGap = XMLOperating.GetNodeText(xml, "BreakPipePara", "MorePtBreakGap");
            // Same rule for the multi-point gap: only non-empty stored text replaces the value in
            // the new object.
            if (tMorePtBreakGap != null && !string.IsNullOrEmpty(tMorePtBreakGap))
            {
                para.MorePtBreakGap = tMorePtBreakGap;
            }
            return para;
        }

        /// <summary>
        /// Writes all three fields by path, BreakType as its integer text. The writer does not
        /// check BreakType against the 0 to 2 range that ReadBreakPipeData enforces.
        /// </summary>
        public void WriteBreakPipeData(BreakPipePara para)
        {
            //打断方式
            XMLOperating.EditNodeText(loadxmlpath, "BreakPipePara", "BreakType", para.BreakType.ToString());
            //单点打断间距
            XMLOperating.EditNodeText(loadxmlpath, "BreakPipePara", "OnePtBreakGap", para.OnePtBreakGap);
            //多点打断间距
            XMLOperating.EditNodeText(loadxmlpath, "BreakPipePara", "MorePtBreakGap", para.MorePtBreakGap);
        }

        #endregion
    }
}
