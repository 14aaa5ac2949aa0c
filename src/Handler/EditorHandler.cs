/*
 * Fills the diagnosis groups of an XML document with a patient's diagnoses, and removes
 * menstrual-history segments for male patients. FillinDiagnoseInfo loads the diagnoses for an
 * inpatient id and sorts them into lists by keywords in each sort name. It then calls
 * ReplaceDiagnoseContent once for each group name. Each call rewrites the input blocks whose key
 * attribute is "input;26;" in every matching group, dropping unused slots or appending copies for
 * extra diagnoses. Both public methods parse the string into an XmlDocument, change it in place
 * and return its OuterXml.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Medical.Entity.Common;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 文档处理器
    /// </summary>
    public class EditorHandler
    {
        /// <summary>
        /// 创建默认诊断节点
        /// </summary>
        /// <param name="xmlDoc">目标XML</param>
        /// <param name="nodeName">节点名称</param>
        /// <param name="content">节点内容</param>
        /// <returns>返回节点</returns>
        private XmlNode CreateDefaultDiagnoseNode(XmlDocument xmlDoc, string nodeName, string content)
        {
            // Builds a "block" element whose key attribute "input;26;" is the same value
            // ReplaceDiagnoseContent looks for, so a node made here is treated as a diagnosis
            // input slot by that method.
            XmlNode node = xmlDoc.CreateElement("block");
            XmlAttribute attribute = xmlDoc.CreateAttribute("name");
            attribute.Value = nodeName;
            node.Attributes.Append(attribute);
            attribute = xmlDoc.CreateAttribute("type");
            attribute.Value = "input";
            node.Attributes.Append(attribute);
            attribute = xmlDoc.CreateAttribute("key");
            attribute.Value = "input;26;";
            node.Attributes.Append(attribute);
            attribute = xmlDoc.CreateAttribute("text");
            attribute.Value = "疾病诊断名称";
            node.Attributes.Append(attribute);
            attribute = xmlDoc.CreateAttribute("query");
            attribute.Value = "false";
            node.Attributes.Append(attribute);
            // InnerXml parses content as markup, so content with a bare '<' or '&' throws
            // XmlException; plain names need escaping first.
            node.InnerXml = content;
            return node;
        }

        /// <summary>
        /// 填写诊断信息
        /// </summary>
        /// <param name="content">文档内容</param>
        /// <param name="inHospitalId">住院ID</param>
        /// <returns>返回完成诊断信息填写的文档</returns>
        public string FillinDiagnoseInfo(string content, int inHospitalId)
        {
            DiagnosesHandler diagnoseHandler = new DiagnosesHandler();
            List<DiagnosesEntity> diagnoseList = diagnoseHandler.GetDiagnosesInfoByInHospitalId(inHospitalId, "");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(content);
            // All six group queries run before any node is changed; a list is empty when the
            // document has no group with that name attribute.
            XmlNodeList outDiagnoseNodes = xmlDoc.SelectNodes("//group[@name='门诊诊断']");
            XmlNodeList inDiagnoseNodes = xmlDoc.SelectNodes("//group[@name='入院诊断']");
            XmlNodeList majorDiagnoseNodes = xmlDoc.SelectNodes("//group[@name='出院诊断']");
            XmlNodeList majorDiagnoseNodes1 = xmlDoc.SelectNodes("//group[@name='主要诊断']");
            XmlNodeList otherDiagnoseNodes = xmlDoc.SelectNodes("//group[@name='其他诊断']");
            XmlNodeList primaryDianoseNodes = xmlDoc.SelectNodes("//group[@name='初步诊断']");

            List<DiagnosesEntity> outDiagnoseList = new List<DiagnosesEntity>();
            List<DiagnosesEntity> inDiagnoseList = new List<DiagnosesEntity>();
            // This one list feeds both the '出院诊断' and the '主要诊断' groups below, so both get the
            // same entries in the same order.
            List<DiagnosesEntity> majorDiagnoseList = new List<DiagnosesEntity>();
            List<DiagnosesEntity> otherDiagnoseList = new List<DiagnosesEntity>();
            List<DiagnosesEntity> primaryDianoseList = new List<DiagnosesEntity>();

            // The keyword tests run in order and the first match wins. For example, "入院初步诊断"
            // contains both "初步" and "入院" and goes only to the primary list, because "初步" is
            // tested first. A name such as "出院诊断" matches none of the keywords and is left out of
            // every list.
            foreach (DiagnosesEntity diagnoseItem in diagnoseList)
            {
                // A null name is replaced on the entity itself so that Contains cannot throw;
                // DiagnosesSort itself must be non-null.
                if (diagnoseItem.DiagnosesSort.Name == null)
                {
                    diagnoseItem.DiagnosesSort.Name = "";
                }
                if (diagnoseItem.DiagnosesSort.Name.Contains("门诊"))
                {
                    outDiagnoseList.Add(diagnoseItem);
                }
                else if (diagnoseItem.DiagnosesSort.Name.Contains("初步"))
                {
                    primaryDianoseList.Add(diagnoseItem);
                }
                else if (diagnoseItem.DiagnosesSort.Name.Contains("入院"))
                {
                    inDiagnoseList.Add(diagnoseItem);
                } 
                else if (diagnoseItem.DiagnosesSort.Name.Contains("出院主要"))
                {
                    majorDiagnoseList.Add(diagnoseItem);
                }
                else if (diagnoseItem.DiagnosesSort.Name.Contains("主要"))
                {
                    majorDiagnoseList.Add(diagnoseItem);
                }
                else if (diagnoseItem.DiagnosesSort.Name.Contains("其他"))
                {
                    otherDiagnoseList.Add(diagnoseItem);
                }
                else if (diagnoseItem.DiagnosesSort.Name.Contains("其它"))
                {
                    otherDiagnoseList.Add(diagnoseItem);
                }

            }
            //替换门诊诊断内容
            ReplaceDiagnoseContent(xmlDoc, outDiagnoseList, outDiagnoseNodes, "门诊诊断");
            //替换入院诊断记录
            ReplaceDiagnoseContent(xmlDoc, inDiagnoseList, inDiagnoseNodes, "入院诊断");
            //替换出院诊断记录
            ReplaceDiagnoseContent(xmlDoc, majorDiagnoseList, majorDiagnoseNodes, "出院诊断");
            //替换主要诊断记录
            ReplaceDiagnoseContent(xmlDoc, majorDiagnoseList, majorDiagnoseNodes1, "主要诊断");
            //替换其他诊断记录
            ReplaceDiagnoseContent(xmlDoc, otherDiagnoseList, otherDiagnoseNodes, "其他诊断");
            //替换初步诊断记录
            ReplaceDiagnoseContent(xmlDoc, primaryDianoseList, primaryDianoseNodes, "初步诊断");
            // The returned string reflects all six replacement passes, which run in the order
            // listed above.
            return xmlDoc.OuterXml;
        }

        /// <summary>
        /// 文档诊断信息替换
        /// </summary>
        /// <param name="xmlDoc">目标XML</param>
        /// <param name="diagnoseList">诊断列表</param>
        /// <param name="nodeList">目标节点列表</param>
        /// <param name="nodeName">节点名称</param>
        private void ReplaceDiagnoseContent(XmlDocument xmlDoc, List<DiagnosesEntity> diagnoseList, XmlNodeList nodeList, string nodeName)
        {
            // The early return happens only when both lists are empty. If groups exist but there
            // are no diagnoses, the removal loop below deletes every input slot in those groups.
            if (nodeList.Count == 0 && diagnoseList.Count == 0)
            {
                return;
            }
            string key = "input;26;";
            // This separator block holding "，" is used only when a group has no preceding
            // "default" block to copy. It is inserted only through Clone, so this instance is
            // never attached.
            XmlNode defaultInputNode = xmlDoc.CreateElement("block");
            XmlAttribute attribute = xmlDoc.CreateAttribute("name");
            attribute.Value = "文本";
            defaultInputNode.Attributes.Append(attribute);
            attribute = xmlDoc.CreateAttribute("type");
            attribute.Value = "default";
            defaultInputNode.Attributes.Append(attribute);
            attribute = xmlDoc.CreateAttribute("text");
            attribute.Value = "";
            defaultInputNode.Attributes.Append(attribute);
            attribute = xmlDoc.CreateAttribute("query");
            attribute.Value = "false";
            defaultInputNode.Attributes.Append(attribute);
            defaultInputNode.InnerXml = "，";
            // Every group with this name is processed on its own with the same diagnosis list, so
            // duplicate groups receive identical entries.
            foreach (XmlNode outDiagnoseNode in nodeList)
            {
                List<XmlNode> diagnoseInputNode = new List<XmlNode>();
                // Only direct children of the group are scanned; input blocks nested deeper are
                // not slots.
                foreach (XmlNode node in outDiagnoseNode.ChildNodes)
                {
                    // Attributes is null for text and whitespace nodes, which is why it is checked
                    // before the key lookup.
                    if (node.Attributes != null && node.Attributes["key"] != null && node.Attributes["key"].Value == key)
                    {
                        diagnoseInputNode.Add(node);
                    }
                }
                // A group with no matching input slot is left unchanged.
                if (diagnoseInputNode.Count == 0)
                {
                }
                else if (diagnoseInputNode.Count > 0)
                {
                    // When there are at least as many slots as diagnoses, the first slots are
                    // filled and the rest removed. Example: 3 slots and 1 diagnosis fill slot 0,
                    // then remove slots 1 and 2 together with their leading text and separator.
                    if (diagnoseList.Count <= diagnoseInputNode.Count)
                    {
                        for (int i = 0; i < diagnoseList.Count; i++)
                        {
                            // ICD9.Name is assigned as InnerText, so '<' or '&' in a name is kept
                            // as plain text.
                            diagnoseInputNode[i].InnerText = diagnoseList[i].ICD9.Name;
                        }
                        for (int i = diagnoseList.Count; i < diagnoseInputNode.Count; i++)
                        {
                            // The previous sibling must be read before the slot is detached,
                            // because a removed node no longer has siblings.
                            XmlNode preNode = diagnoseInputNode[i].PreviousSibling;
                            outDiagnoseNode.RemoveChild(diagnoseInputNode[i]);//删除输入节点
                            XmlNode tempNode = null;
                            // Walks back over attribute-less nodes (text, whitespace) that sit
                            // between the removed slot and the previous element, deleting each
                            // one.
                            while (preNode != null && preNode.Attributes == null)//查找是否有上个文本节点
                            {
                                tempNode = preNode.PreviousSibling;
                                outDiagnoseNode.RemoveChild(preNode);//删除文本节点
                                preNode = tempNode;
                            }
                            // Only a preceding element of type "default" (a separator) is removed;
                            // any other element, such as an earlier input slot, is kept. The
                            // preceding element must carry a type attribute, or the Value read
                            // throws.
                            if (preNode != null && preNode.Attributes["type"].Value == "default")//删除可能多出来的文本
                            {
                                outDiagnoseNode.RemoveChild(preNode);
                            }
                        }
                    }
                    else
                    {                        
                        // When there are more diagnoses than slots, every existing slot is filled
                        // first and the extra diagnoses are appended below.
                        for (int i = 0; i < diagnoseInputNode.Count; i++)
                        {
                            diagnoseInputNode[i].InnerText = diagnoseList[i].ICD9.Name;
                        }
                        // Searches back from the last slot for the nearest element, hoping to
                        // reuse a "default" separator as the template for new separators.
                        XmlNode lastNode = diagnoseInputNode[diagnoseInputNode.Count - 1].PreviousSibling;
                        while (lastNode != null && lastNode.Attributes == null)//查找是否有上个文本节点
                        {
                            lastNode = lastNode.PreviousSibling;
                        }
                        if (lastNode == null || lastNode.Attributes["type"].Value != "default")
                        {
                            lastNode = defaultInputNode;
                        }
                        // Each extra diagnosis appends a separator and then a copy of the first
                        // slot at the very end of the group. Any digit equal to i in the separator
                        // markup becomes i+1. Example: 2 slots, 4 diagnoses and a template "2."
                        // give "3." before the third name and "4." before the fourth.
                        for (int i = diagnoseInputNode.Count; i < diagnoseList.Count; i++)
                        {
                            // The copy keeps all attributes of the first slot, including the
                            // "input;26;" key, so a later run still recognises it as a slot.
                            XmlNode newNode = xmlDoc.ImportNode(diagnoseInputNode[0], true);
                            newNode.InnerText = diagnoseList[i].ICD9.Name;
                            // Each clone is taken from the previous clone, so the renumbering
                            // builds step by step; Replace changes every occurrence of the digit
                            // string, not just the first.
                            lastNode = lastNode.Clone();
                            int curLength = lastNode.InnerXml.IndexOf(Convert.ToString(i));
                            if (curLength != -1)
                            {
                                lastNode.InnerXml = lastNode.InnerXml.Replace(Convert.ToString(i), Convert.ToString(i + 1));
                            }
                            outDiagnoseNode.AppendChild(lastNode);
                            outDiagnoseNode.AppendChild(newNode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 过滤条件（根据病人信息，过滤文档中的条件）
        /// </summary>
        /// <param name="content">文档内容</param>
        /// <param name="doctor">医生信息</param>
        /// <param name="inpatient">病人信息</param>
        public string FilterConditions(string content, DoctorEntity doctor, InpatientEntity inpatient)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(content);
            // The document must contain /root/content when the gender test passes; otherwise node
            // is null and the removal below throws.
            XmlNode node = xmlDoc.SelectSingleNode("/root/content");
            // Only a gender containing "男" triggers filtering. Any other or null gender returns
            // the document re-serialized but unchanged.
            if (inpatient.Gender != null && inpatient.Gender.Contains("男"))
            {
                // A path starting with // searches the whole document even though it is called on
                // node. RemoveChild on node then requires each match to be a direct child of
                // /root/content, or it throws ArgumentException.
                XmlNodeList nodes = node.SelectNodes("//segment[@name='月经史']");
                foreach (XmlNode n in nodes)
                {
                    node.RemoveChild(n);
                }
                // The second pass removes segments whose title starts with the three characters
                // "月经史". XPath substring is 1-based, so (1,3) covers the first three characters.
                // Segments already removed by name are detached and are not matched again.
                nodes = node.SelectNodes("//segment[substring(@title,1,3)='月经史']");
                foreach (XmlNode n in nodes)
                {
                    node.RemoveChild(n);
                }
            }
            return xmlDoc.OuterXml;
        }
    }
}
