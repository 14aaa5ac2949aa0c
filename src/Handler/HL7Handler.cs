/*
 * Turns one inpatient record, held as editor XML with DocObjContent, Section and NewCtrl elements,
 * into an HL7 CDA ClinicalDocument; the header comes from an Oracle admission lookup and from
 * named fields in the source, and the body from the source's section tree. GetCDADoc builds every
 * node without a namespace, calls CreateSectionNode and CreateBlockNode to map each Section and
 * NewCtrl, and last calls MoveToNamespace to copy the whole tree into the HL7 namespace before
 * attaching it. The class has no fields, so calls share no state. Any exception on the way
 * discards the work and returns a document holding only an empty root element.
 */
using System;
using System.Data;
using System.Xml;
using Medical.Common.Util;
using Medical.Common.Data;

namespace Medical.Common.Handler
{
    /// <summary>
    /// 第三方接口相关操作Handler 
    /// </summary>
    public class HL7Handler
    {
        /// <summary>
        /// 取得CDA文档对象（入院记录）
        /// </summary>
        public XmlDocument GetCDADoc(int inhospitalId, int writId, string itemCode, string oriDocXML)
        {
            // hl7Doc receives the output only at the end; until then the tree hangs from a
            // detached rootNode, so a failure midway leaves hl7Doc empty.
            XmlDocument hl7Doc = new XmlDocument();
            XmlDocument oriXmlDoc = new XmlDocument();
            try
            {
                // Malformed source XML throws here and goes straight to the catch, so the caller
                // gets the fallback document.
                oriXmlDoc.LoadXml(oriDocXML);
                DateTime signTime = DateTime.MinValue;
                string sqlCommand = "";
                // Admission, patient, medical-record and department tables are joined by
                // hospitalisation id; only Rows[0] of the result is ever read, so an id with no
                // match throws later and ends in the fallback document.
                sqlCommand = "select a.ZYID00,a.BRID00,a.SXYS00,a.SXYSXM,b.YBKH00,b.BRZJLX,b.BRZJBH,c.RYRQ00,c.RYSJ00,a.CYDJRQ,a.CYDJSJ,c.DQKSBH,d.BMMC00 as DQKSMC";
                sqlCommand += " from ZY_BRXXB0 a inner join BM_BRXXB0 b on a.BRID00=b.BRID00 inner join ZS_BLXX01 c on a.ZYID00=c.ZYID00 inner join BM_BMBM00 d on c.DQKSBH=d.BMBH00 where a.ZYID00=" + inhospitalId;
                DataTable dt = OracleDataAccess.ExecuteDataSet(sqlCommand).Tables[0];
                // Single quotes in itemCode are doubled so the value stays inside the SQL string
                // literal, and a null itemCode becomes an empty string.
                sqlCommand = "select BLXMMC from ZS_BLZCXM where BLXZ00='" + (itemCode ?? "").Replace("'", "''") + "'";
                // If no row matches, Rows[0] throws and the whole call returns the fallback; the
                // name found is used both as the code displayName and as the title.
                string documentation = Convert.ToString(OracleDataAccess.ExecuteDataSet(sqlCommand).Tables[0].Rows[0][0]);

                #region 创建CDA文档对象

                // These variables act as cursors: node6 always holds the element just created, and
                // node to node5 hold the current parent at each depth, reassigned as each subtree
                // begins.
                XmlElement node;
                XmlElement node1;
                XmlElement node2;
                XmlElement node3;
                XmlElement node4;
                XmlElement node5;
                XmlElement node6;
                XmlComment commentNode;

                XmlElement rootNode;
                rootNode = hl7Doc.CreateElement("ClinicalDocument");
                // Elements are created with no namespace URI. The whole tree is moved into the
                // HL7 namespace when the root is attached to the document below.
                rootNode.SetAttribute("xmlns", "urn:hl7-org:v3");
                rootNode.SetAttribute("xmlns:voc", "urn:hl7-org:v3/voc");
                rootNode.SetAttribute("xmlns:mif", "urn:hl7-org:v3/mif");
                rootNode.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");

                // The header elements from realmCode to languageCode carry fixed attribute values;
                // only the code displayName, title and effectiveTime depend on the data.
                node6 = hl7Doc.CreateElement("realmCode");
                node6.SetAttribute("code", "CN");
                rootNode.AppendChild(node6);
                node6 = hl7Doc.CreateElement("typeId");
                node6.SetAttribute("root", "2.16.840.1.113883.1.3");
                node6.SetAttribute("extension", "POCD_HD000040");
                rootNode.AppendChild(node6);
                node6 = hl7Doc.CreateElement("templateId");
                node6.SetAttribute("root", "1.2.156.1.3.1.100.300.2");
                rootNode.AppendChild(node6);
                node6 = hl7Doc.CreateElement("id");
                node6.SetAttribute("root", "2.16.156.12345.1.1000.3211.123.1.1002.40699.1802.1");
                rootNode.AppendChild(node6);
                node6 = hl7Doc.CreateElement("code");
                node6.SetAttribute("code", "51845-7");
                node6.SetAttribute("displayName", documentation);
                node6.SetAttribute("codeSystem", "2.16.840.1.113883.6.1");
                node6.SetAttribute("codeSystemName", "LOINC");
                rootNode.AppendChild(node6);
                node6 = hl7Doc.CreateElement("title");
                node6.InnerText = documentation;
                rootNode.AppendChild(node6);
                // Comments such as this label the following field in the output XML;
                // MoveToNamespace clones them, so they survive into the final document.
                commentNode = hl7Doc.CreateComment("入院日期");
                rootNode.AppendChild(commentNode);
                node6 = hl7Doc.CreateElement("effectiveTime");
                // The admission date text is joined to the time text with its colons removed, so a
                // time of 08:30 adds 0830 to the end of the date; a null column converts to an
                // empty string.
                node6.SetAttribute("value", Convert.ToString(dt.Rows[0]["RYRQ00"]) + Convert.ToString(dt.Rows[0]["RYSJ00"]).Replace(":", ""));
                rootNode.AppendChild(node6);
                node6 = hl7Doc.CreateElement("confidentialityCode");
                node6.SetAttribute("code", "N");
                node6.SetAttribute("codeSystem", "2.16.840.1.113883.5.25");
                rootNode.AppendChild(node6);
                node6 = hl7Doc.CreateElement("languageCode");
                node6.SetAttribute("code", "zh - CN");
                rootNode.AppendChild(node6);

                // The recordTarget/patientRole pair is built here; node1 stays on patientRole
                // while the identifiers, dept, bed, address and patient children are added.
                node6 = hl7Doc.CreateElement("recordTarget");
                rootNode.AppendChild(node6);
                node = node6;
                node6 = hl7Doc.CreateElement("patientRole");
                node.AppendChild(node6);
                node1 = node6;
                commentNode = hl7Doc.CreateComment("身份证号");
                node1.AppendChild(commentNode);
                node6 = hl7Doc.CreateElement("id");
                // The certificate number is sent only when the certificate type equals 身份证
                // exactly; otherwise the id element is still written with an empty extension.
                if (Convert.ToString(dt.Rows[0]["BRZJLX"]) == "身份证")
                    node6.SetAttribute("extension", Convert.ToString(dt.Rows[0]["BRZJBH"]));
                else
                    node6.SetAttribute("extension", "");
                node6.SetAttribute("root", "1.2.156.2.100.1");
                node1.AppendChild(node6);
                commentNode = hl7Doc.CreateComment("医保卡号");
                node1.AppendChild(commentNode);
                node6 = hl7Doc.CreateElement("id");
                // The insurance card number is trimmed of surrounding whitespace; a null column
                // gives an empty extension.
                node6.SetAttribute("extension", Convert.ToString(dt.Rows[0]["YBKH00"]).Trim());
                node6.SetAttribute("root", "1.2.156.2.100.13");
                node1.AppendChild(node6);
                commentNode = hl7Doc.CreateComment("入院记录编号");
                node1.AppendChild(commentNode);
                node6 = hl7Doc.CreateElement("id");
                // This id carries the writId argument rather than a database value.
                node6.SetAttribute("extension", Convert.ToString(writId));
                node6.SetAttribute("root", "1.2.156.2.100.15");
                node1.AppendChild(node6);
                commentNode = hl7Doc.CreateComment("患者科别");
                node1.AppendChild(commentNode);
                node6 = hl7Doc.CreateElement("dept");
                node6.SetAttribute("use", "HP");    //HP	家 ；DF默认属性；PB	公共场所 ；PG	临时性 ；PH	家庭 ；PHYS	写字楼，地点或物理位置 ；PST	邮政地址 ；PUB	公共市场 ；TMP	临时住址
                // The first Content_Text inside the first NewCtrl whose Reserve2 matches, in
                // document order, supplies the value; a missing control gives an empty text, as in
                // the branch below.
                node2 = (XmlElement)oriXmlDoc.SelectSingleNode("//DocObjContent//NewCtrl[@Reserve2='病人科别']//Content_Text");
                if (node2 == null)
                    node6.InnerText = "";
                else
                    node6.InnerText = node2.InnerText;
                node1.AppendChild(node6);
                commentNode = hl7Doc.CreateComment("患者床号");
                node1.AppendChild(commentNode);
                node6 = hl7Doc.CreateElement("bed");
                node6.SetAttribute("use", "HP");    //HP	家 ；DF默认属性；PB	公共场所 ；PG	临时性 ；PH	家庭 ；PHYS	写字楼，地点或物理位置 ；PST	邮政地址 ；PUB	公共市场 ；TMP	临时住址
                node2 = (XmlElement)oriXmlDoc.SelectSingleNode("//DocObjContent//NewCtrl[@Reserve2='病人床号']//Content_Text");
                if (node2 == null)
                    node6.InnerText = "";
                else
                    node6.InnerText = node2.InnerText;
                node1.AppendChild(node6);
                commentNode = hl7Doc.CreateComment("患者住院号");
                node1.AppendChild(commentNode);
                node6 = hl7Doc.CreateElement("inhospitalnum");
                node6.SetAttribute("use", "HP");    //HP	家 ；DF默认属性；PB	公共场所 ；PG	临时性 ；PH	家庭 ；PHYS	写字楼，地点或物理位置 ；PST	邮政地址 ；PUB	公共市场 ；TMP	临时住址
                node2 = (XmlElement)oriXmlDoc.SelectSingleNode("//DocObjContent//NewCtrl[@Reserve2='病人住院号']//Content_Text");
                if (node2 == null)
                    node6.InnerText = "";
                else
                    node6.InnerText = node2.InnerText;
                node1.AppendChild(node6);

                commentNode = hl7Doc.CreateComment("患者地址");
                node1.AppendChild(commentNode);
                // Two addresses are written: use HP takes the 家庭地址 control and use WP takes the
                // 家庭地址1 control, each empty when its control is absent.
                node6 = hl7Doc.CreateElement("addr");
                node6.SetAttribute("use", "HP");    //HP	家 ；DF默认属性；PB	公共场所 ；PG	临时性 ；PH	家庭 ；PHYS	写字楼，地点或物理位置 ；PST	邮政地址 ；PUB	公共市场 ；TMP	临时住址
                node2 = (XmlElement)oriXmlDoc.SelectSingleNode("//DocObjContent//NewCtrl[@Reserve2='家庭地址']//Content_Text");
                if (node2 == null)
                    node6.InnerText = "";
                else
                    node6.InnerText = node2.InnerText;
                node1.AppendChild(node6);
                node6 = hl7Doc.CreateElement("addr");
                node6.SetAttribute("use", "WP");    //HP	家 ；DF默认属性；PB	公共场所 ；PG	临时性 ；PH	家庭 ；PHYS	写字楼，地点或物理位置 ；PST	邮政地址 ；PUB	公共市场 ；TMP	临时住址
                node2 = (XmlElement)oriXmlDoc.SelectSingleNode("//DocObjContent//NewCtrl[@Reserve2='家庭地址1']//Content_Text");
                if (node2 == null)
                    node6.InnerText = "";
                else
                    node6.InnerText = node2.InnerText;
                node1.AppendChild(node6);

                // node moves to patient here while node1 stays on patientRole, which later also
                // receives providerOrganization.
                node6 = hl7Doc.CreateElement("patient");
                node1.AppendChild(node6);
                node = node6;
                commentNode = hl7Doc.CreateComment("患者姓名");
                node.AppendChild(commentNode);
                node6 = hl7Doc.CreateElement("name");
                node.AppendChild(node6);
                node3 = node6;
                node6 = hl7Doc.CreateElement("family");
                node2 = (XmlElement)oriXmlDoc.SelectSingleNode("//DocObjContent//NewCtrl[@Reserve2='病人姓名']//Content_Text");
                if (node2 == null)
                    node6.InnerText = "";
                else
                    node6.InnerText = node2.InnerText;
                node3.AppendChild(node6);
                commentNode = hl7Doc.CreateComment("患者性别");
                node.AppendChild(commentNode);
                // Only 男 and 女 are mapped, to codes 1 and 2; a missing control gives empty code
                // and displayName, while any other text leaves both attributes off entirely.
                node6 = hl7Doc.CreateElement("administrativeGenderCode");
                node6.SetAttribute("codeSystem", "1.2.156.1.1.2261.1.2003");
                node6.SetAttribute("codeSystemName", "性别分类及代码");
                node2 = (XmlElement)oriXmlDoc.SelectSingleNode("//DocObjContent//NewCtrl[@Reserve2='病人性别']//Content_Text");
                if (node2 == null)
                {
                    node6.SetAttribute("code", "");
                    node6.SetAttribute("displayName", "");
                }
                else if (node2.InnerText == "男")
                {
                    node6.SetAttribute("code", "1");
                    node6.SetAttribute("displayName", "男");
                }
                else if (node2.InnerText == "女")
                {
                    node6.SetAttribute("code", "2");
                    node6.SetAttribute("displayName", "女");
                }
                node.AppendChild(node6);
                commentNode = hl7Doc.CreateComment("患者年龄");
                node.AppendChild(commentNode);
                node6 = hl7Doc.CreateElement("age");
                node2 = (XmlElement)oriXmlDoc.SelectSingleNode("//DocObjContent//NewCtrl[@Reserve2='病人年龄']//Content_Text");
                if (node2 == null)
                    node6.SetAttribute("value", "");
                else
                    node6.SetAttribute("value", node2.InnerText);
                node.AppendChild(node6);
                commentNode = hl7Doc.CreateComment("患者婚姻状态");
                node.AppendChild(commentNode);
                // Only 已婚 (20) and 未婚 (10) are mapped; a missing control gives empty attributes,
                // and any other text leaves code and displayName off.
                node6 = hl7Doc.CreateElement("maritalStatusCode");
                node6.SetAttribute("codeSystem", "1.2.156.1.1.2261.2.2003");
                node6.SetAttribute("codeSystemName", "中国国家标准婚姻状态代码");
                node2 = (XmlElement)oriXmlDoc.SelectSingleNode("//DocObjContent//NewCtrl[@Reserve2='病人婚况']//Content_Text");
                if (node2 == null)
                {
                    node6.SetAttribute("code", "");
                    node6.SetAttribute("displayName", "");
                }
                else if (node2.InnerText == "已婚")
                {
                    node6.SetAttribute("code", "20");
                    node6.SetAttribute("displayName", "已婚");
                }
                else if (node2.InnerText == "未婚")
                {
                    node6.SetAttribute("code", "10");
                    node6.SetAttribute("displayName", "未婚");
                }
                node.AppendChild(node6);
                commentNode = hl7Doc.CreateComment("患者国籍");
                node.AppendChild(commentNode);
                node6 = hl7Doc.CreateElement("nationCode");
                node6.SetAttribute("codeSystem", "1.2.156.1.1.3122.0577");
                node6.SetAttribute("codeSystemName", "国籍");
                // 中国 maps to a fixed code; any other non-empty match is written with code NA and
                // the source text as displayName, and a missing control gives empty attributes.
                node2 = (XmlElement)oriXmlDoc.SelectSingleNode("//DocObjContent//NewCtrl[@Reserve2='国籍']//Content_Text");
                if (node2 == null)
                {
                    node6.SetAttribute("code", "");
                    node6.SetAttribute("displayName", "");
                }
                else if (node2.InnerText == "中国")
                {
                    node6.SetAttribute("code", "ZN-h");
                    node6.SetAttribute("displayName", "中国");
                }
                else
                {
                    node6.SetAttribute("code", "NA");
                    node6.SetAttribute("displayName", node2.InnerText);
                }
                node.AppendChild(node6);
                commentNode = hl7Doc.CreateComment("患者民族");
                node.AppendChild(commentNode);
                // Same scheme as nationality: 汉族 gets its own code, any other text gets NA with
                // the text kept as displayName.
                node6 = hl7Doc.CreateElement("raceCode");
                node6.SetAttribute("codeSystem", "1.2.156.1.1.3304.1991");
                node6.SetAttribute("codeSystemName", "民族");
                node2 = (XmlElement)oriXmlDoc.SelectSingleNode("//DocObjContent//NewCtrl[@Reserve2='病人民族']//Content_Text");
                if (node2 == null)
                {
                    node6.SetAttribute("code", "");
                    node6.SetAttribute("displayName", "");
                }
                else if (node2.InnerText == "汉族")
                {
                    node6.SetAttribute("code", "HA");
                    node6.SetAttribute("displayName", "汉族");
                }
                else
                {
                    node6.SetAttribute("code", "NA");
                    node6.SetAttribute("displayName", node2.InnerText);
                }
                node.AppendChild(node6);

                // The comment and providerOrganization go under patientRole (node1), not under
                // patient, so the organisation is a sibling of the patient element.
                commentNode = hl7Doc.CreateComment("患者就诊机构");
                node1.AppendChild(commentNode);
                node6 = hl7Doc.CreateElement("providerOrganization");
                node1.AppendChild(node6);
                node = node6;
                node6 = hl7Doc.CreateElement("id");
                // Organisation id and full name come from SystemUtil.HospitalInfo; telecom and
                // addr carry only nullFlavor UNK.
                node6.SetAttribute("extension", SystemUtil.HospitalInfo.Id);
                node.AppendChild(node6);
                node6 = hl7Doc.CreateElement("name");
                node6.InnerText = SystemUtil.HospitalInfo.FullName;
                node.AppendChild(node6);
                node6 = hl7Doc.CreateElement("telecom");
                node6.SetAttribute("nullFlavor", "UNK");
                node.AppendChild(node6);
                node6 = hl7Doc.CreateElement("addr");
                node6.SetAttribute("nullFlavor", "UNK");
                node.AppendChild(node6);

                // The author block sits directly under the root; its id extension is a fixed value
                // that is repeated later in the performer's assignedEntity.
                commentNode = hl7Doc.CreateComment("主治医师/责任医师");
                rootNode.AppendChild(commentNode);
                node6 = hl7Doc.CreateElement("author");
                rootNode.AppendChild(node6);
                node = node6;
                node6 = hl7Doc.CreateElement("time");
                // A signTime equal to DateTime.MinValue is written as an empty value; any other
                // time is formatted as year through seconds with no separators.
                if (DateTime.Compare(signTime, DateTime.MinValue) == 0)
                    node6.SetAttribute("value", "");
                else
                    node6.SetAttribute("value", signTime.ToString("yyyyMMddHHmmss"));
                node.AppendChild(node6);
                node6 = hl7Doc.CreateElement("assignedAuthor");
                node.AppendChild(node6);
                node1 = node6;
                node6 = hl7Doc.CreateElement("id");
                node6.SetAttribute("extension", "3211.123.095");
                node6.SetAttribute("root", "1.2.156.2.1.101.4");
                node1.AppendChild(node6);
                node6 = hl7Doc.CreateElement("addr");
                node6.SetAttribute("nullFlavor", "UNK");
                node1.AppendChild(node6);
                node6 = hl7Doc.CreateElement("telecom");
                node6.SetAttribute("nullFlavor", "UNK");
                node1.AppendChild(node6);
                node6 = hl7Doc.CreateElement("assignedPerson");
                node1.AppendChild(node6);
                node2 = node6;
                node6 = hl7Doc.CreateElement("name");
                node2.AppendChild(node6);
                node3 = node6;
                node6 = hl7Doc.CreateElement("family");
                // The physician name comes from SXYSXM in the admission query; a database null
                // converts to an empty string.
                node6.InnerText = Convert.ToString(dt.Rows[0]["SXYSXM"]);
                node3.AppendChild(node6);

                commentNode = hl7Doc.CreateComment("文档创建机构信息");
                rootNode.AppendChild(commentNode);
                // The custodian repeats the hospital id and name used for providerOrganization,
                // with a root attribute added on its id.
                node6 = hl7Doc.CreateElement("custodian");
                rootNode.AppendChild(node6);
                node = node6;
                node6 = hl7Doc.CreateElement("assignedCustodian");
                node.AppendChild(node6);
                node1 = node6;
                node6 = hl7Doc.CreateElement("representedCustodianOrganization");
                node1.AppendChild(node6);
                node2 = node6;
                node6 = hl7Doc.CreateElement("id");
                node6.SetAttribute("extension", SystemUtil.HospitalInfo.Id);
                node6.SetAttribute("root", "1.2.156.2.1.101.2");
                node2.AppendChild(node6);
                node6 = hl7Doc.CreateElement("name");
                node6.InnerText = SystemUtil.HospitalInfo.FullName;
                node2.AppendChild(node6);
                node6 = hl7Doc.CreateElement("telecom");
                node6.SetAttribute("nullFlavor", "UNK");
                node2.AppendChild(node6);
                node6 = hl7Doc.CreateElement("addr");
                node6.SetAttribute("nullFlavor", "UNK");
                node2.AppendChild(node6);

                commentNode = hl7Doc.CreateComment("医疗事件过程");
                rootNode.AppendChild(commentNode);
                // documentationOf/serviceEvent records the stay with a fixed transfer-type code 2
                // and display name 住院.
                node6 = hl7Doc.CreateElement("documentationOf");
                rootNode.AppendChild(node6);
                node = node6;
                node6 = hl7Doc.CreateElement("serviceEvent");
                node.AppendChild(node6);
                node1 = node6;
                node6 = hl7Doc.CreateElement("code");
                node6.SetAttribute("code", "2");
                node6.SetAttribute("displayName", "住院");
                node6.SetAttribute("codeSystem", "2.16.156.12345.1.100.502.1");
                node6.SetAttribute("codeSystemName", "用友系统-患者转移类型代码");
                node1.AppendChild(node6);
                node6 = hl7Doc.CreateElement("effectiveTime");
                node1.AppendChild(node6);
                node2 = node6;
                node6 = hl7Doc.CreateElement("low");
                // low repeats the admission timestamp built for the header effectiveTime.
                node6.SetAttribute("value", Convert.ToString(dt.Rows[0]["RYRQ00"]) + Convert.ToString(dt.Rows[0]["RYSJ00"]).Replace(":", ""));
                node2.AppendChild(node6);
                node6 = hl7Doc.CreateElement("high");
                // A null discharge date, or one equal to SystemUtil.EndDate, is treated as no
                // discharge and leaves high empty; otherwise the date and colon-free time are
                // joined as for admission.
                if (dt.Rows[0]["CYDJRQ"] == DBNull.Value || Convert.ToString(dt.Rows[0]["CYDJRQ"]) == SystemUtil.EndDate)
                    node6.SetAttribute("value", "");
                else
                    node6.SetAttribute("value", Convert.ToString(dt.Rows[0]["CYDJRQ"]) + Convert.ToString(dt.Rows[0]["CYDJSJ"]).Replace(":", ""));
                node2.AppendChild(node6);
                // The performer repeats the author's fixed id and physician name, and adds the
                // current department name taken from the BM_BMBM00 join.
                node6 = hl7Doc.CreateElement("performer");
                node6.SetAttribute("typeCode", "PRF");
                node1.AppendChild(node6);
                node2 = node6;
                commentNode = hl7Doc.CreateComment("医师");
                node2.AppendChild(commentNode);
                node6 = hl7Doc.CreateElement("assignedEntity");
                node2.AppendChild(node6);
                node3 = node6;
                node6 = hl7Doc.CreateElement("id");
                node6.SetAttribute("extension", "3211.123.095");
                node6.SetAttribute("root", "1.2.156.2.1.101.4");
                node3.AppendChild(node6);
                node6 = hl7Doc.CreateElement("assignedPerson");
                node3.AppendChild(node6);
                node4 = node6;
                node6 = hl7Doc.CreateElement("name");
                node4.AppendChild(node6);
                node5 = node6;
                node6 = hl7Doc.CreateElement("family");
                node6.InnerText = Convert.ToString(dt.Rows[0]["SXYSXM"]);
                node5.AppendChild(node6);
                commentNode = hl7Doc.CreateComment("就诊科室");
                node3.AppendChild(commentNode);
                node6 = hl7Doc.CreateElement("representedOrganization");
                node3.AppendChild(node6);
                node4 = node6;
                node6 = hl7Doc.CreateElement("id");
                node6.SetAttribute("extension", "3211.123.1002");
                node6.SetAttribute("root", "1.2.156.2.1.101.3");
                node4.AppendChild(node6);
                node6 = hl7Doc.CreateElement("name");
                node6.InnerText = Convert.ToString(dt.Rows[0]["DQKSMC"]);
                node4.AppendChild(node6);

                // node1 becomes structuredBody here, and every top-level section below is added
                // under it.
                node6 = hl7Doc.CreateElement("component");
                rootNode.AppendChild(node6);
                node = node6;
                node6 = hl7Doc.CreateElement("structuredBody");
                node.AppendChild(node6);
                node1 = node6;

                #endregion

                #region 根据本地病历创建对应的章节Section

                XmlNodeList sectionList;
                XmlNodeList blockList;
                string sectionTitle = "";
                bool flag = false;

                // Both lists are collected from the whole source document at any depth; the loops
                // below pick out which nodes belong where.
                sectionList = oriXmlDoc.SelectNodes("//Section");
                blockList = oriXmlDoc.SelectNodes("//NewCtrl");
                if (blockList != null)
                {
                    // The scan stops at the first NewCtrl whose parent is not a Section, which is
                    // enough to decide that the 基本信息 section is needed.
                    foreach (XmlNode blockNode in blockList)
                    {
                        if (blockNode.ParentNode != null)
                        {
                            if (blockNode.ParentNode.Name != "Section")
                            {
                                flag = true;
                                break;
                            }
                        }
                    }
                    if (flag)
                    {
                        // The 基本信息 section is created once and before all Section-derived
                        // sections, so it always comes first in the body.
                        node2 = CreateSectionNode(hl7Doc, node1, "基本信息", true);
                        foreach (XmlNode blockNode in blockList)
                        {
                            if (blockNode.ParentNode != null)
                            {
                                if (blockNode.ParentNode.Name != "Section")
                                {
                                    // Each stray control adds its own title/text pair to that one
                                    // section in document order, so the section can hold many
                                    // repeated pairs.
                                    CreateBlockNode(hl7Doc, node2, blockNode);
                                }
                            }
                        }
                    }
                }
                if (sectionList != null)
                {
                    foreach (XmlNode sectionNode in sectionList)
                    {
                        // Nested Sections also appear in sectionList; skipping any whose parent is
                        // a Section means they are reached only through their parent below and are
                        // never output twice.
                        if (sectionNode.ParentNode == null || sectionNode.ParentNode.Name != "Section")
                        {
                            // A Section without a Reserve2 attribute throws here and sends the
                            // whole call to the fallback document.
                            sectionTitle = sectionNode.Attributes["Reserve2"].Value;
                            node2 = CreateSectionNode(hl7Doc, node1, sectionTitle, true);
                            if (sectionNode.ChildNodes.Count > 0)
                            {
                                foreach (XmlNode ctrlNode in sectionNode.ChildNodes)
                                {
                                    // Child Sections are created with first set to false, so they
                                    // nest directly inside the parent section without their own
                                    // component wrapper.
                                    if (ctrlNode.Name == "Section")
                                    {
                                        sectionTitle = ctrlNode.Attributes["Reserve2"].Value;
                                        node3 = CreateSectionNode(hl7Doc, node2, sectionTitle, false);
                                        if (ctrlNode.ChildNodes.Count > 0)
                                        {
                                            foreach (XmlNode ctrlNode1 in ctrlNode.ChildNodes)
                                            {
                                                if (ctrlNode1.Name == "Section")
                                                {
                                                    sectionTitle = ctrlNode1.Attributes["Reserve2"].Value;
                                                    node4 = CreateSectionNode(hl7Doc, node3, sectionTitle, false);
                                                    if (ctrlNode1.ChildNodes.Count > 0)
                                                    {
                                                        foreach (XmlNode ctrlNode2 in ctrlNode1.ChildNodes)
                                                        {
                                                            if (ctrlNode2.Name == "Section")
                                                            {
                                                                sectionTitle = ctrlNode2.Attributes["Reserve2"].Value;
                                                                node5 = CreateSectionNode(hl7Doc, node4, sectionTitle, false);
                                                                if (ctrlNode2.ChildNodes.Count > 0)
                                                                {
                                                                    // At the fourth level only NewCtrl children are
                                                                    // converted; a Section nested deeper, and everything
                                                                    // inside it, does not reach the output.
                                                                    foreach (XmlNode ctrlNode3 in ctrlNode2.ChildNodes)
                                                                    {
                                                                        if (ctrlNode3.Name == "NewCtrl")
                                                                        {
                                                                            CreateBlockNode(hl7Doc, node5, ctrlNode3);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else if (ctrlNode2.Name == "NewCtrl")
                                                            {
                                                                // Children named neither Section nor NewCtrl, such
                                                                // as text or other elements, are skipped at every
                                                                // level.
                                                                CreateBlockNode(hl7Doc, node4, ctrlNode2);
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (ctrlNode1.Name == "NewCtrl")
                                                {
                                                    CreateBlockNode(hl7Doc, node3, ctrlNode1);
                                                }
                                            }
                                        }
                                    }
                                    else if (ctrlNode.Name == "NewCtrl")
                                    {
                                        CreateBlockNode(hl7Doc, node2, ctrlNode);
                                    }
                                }
                            }
                        }
                    }
                }

                #endregion

                // The HL7-namespace copy, not rootNode itself, becomes the document element;
                // rootNode and its tree are left detached.
                hl7Doc.AppendChild(MoveToNamespace(hl7Doc, rootNode, "urn:hl7-org:v3"));
            }
            catch (Exception)
            {
                // Every exception, whether from the database, XPath, a missing attribute or a
                // missing row, ends here, and callers can detect it by the document element being
                // named root.
                hl7Doc = new XmlDocument();
                hl7Doc.LoadXml("<root/>");
            }

            return hl7Doc;
        }

        /// <summary>
        /// 创建标题节点
        /// </summary>
        private XmlElement CreateSectionNode(XmlDocument xmlDoc, XmlElement node, string sectionName, bool first)
        {
            // Each call seeds its own Random from a new Guid's hash, so sections made in quick
            // succession do not draw the same number sequence.
            Random tmpRandom = new Random(Guid.NewGuid().GetHashCode());
            XmlElement rootNode;
            XmlElement node9;
            XmlElement node10;
            XmlElement node12;
            XmlComment commentNode;

            // A top-level section gets a label comment and a component wrapper under the body; a
            // nested one is appended directly to its parent section.
            if (first)
            {
                node9 = node;
                commentNode = xmlDoc.CreateComment(sectionName);
                node9.AppendChild(commentNode);
                node12 = xmlDoc.CreateElement("component");
                node9.AppendChild(node12);
                node10 = node12;
            }
            else
            {
                node10 = node;
            }

            node12 = xmlDoc.CreateElement("section");
            node10.AppendChild(node12);
            rootNode = node12;
            node12 = xmlDoc.CreateElement("templateId");
            // Next(1, 9) yields 1 to 8 and Next(10000, 99999) yields 10000 to 99998, giving
            // thirteen dot-separated parts such as 3.7.1.8.2.5.48213.6.1.4.8.2.3, which differ on
            // every run.
            string rootId = tmpRandom.Next(1, 9).ToString() + "." + tmpRandom.Next(1, 9).ToString() + "." + tmpRandom.Next(1, 9).ToString() + "." + tmpRandom.Next(1, 9).ToString() +
                            "." + tmpRandom.Next(1, 9).ToString() + "." + tmpRandom.Next(1, 9).ToString() + "." + tmpRandom.Next(10000, 99999).ToString() + "." + tmpRandom.Next(1, 9).ToString() +
                            "." + tmpRandom.Next(1, 9).ToString() + "." + tmpRandom.Next(1, 9).ToString() + "." + tmpRandom.Next(1, 9).ToString() + "." + tmpRandom.Next(1, 9).ToString() + "." +
                            tmpRandom.Next(1, 9).ToString();
            node12.SetAttribute("root", rootId);
            rootNode.AppendChild(node12);
            node12 = xmlDoc.CreateElement("templateId");
            // A second templateId with a fixed root follows the random one, and an empty id
            // element comes next.
            node12.SetAttribute("root", "MOH.RHIN.CLS.CDA.SEC.PIH");
            rootNode.AppendChild(node12);
            node12 = xmlDoc.CreateElement("id");
            rootNode.AppendChild(node12);
            node12 = xmlDoc.CreateElement("code");
            // The section code is also random, a five-digit number, a hyphen and 1 to 998, for
            // example 52817-403; only displayName carries the real section name.
            node12.SetAttribute("code", tmpRandom.Next(10000, 99999).ToString() + "-" + tmpRandom.Next(1, 999).ToString());
            node12.SetAttribute("displayName", sectionName);
            node12.SetAttribute("codeSystem", "2.16.840.1.113883.6.1");
            node12.SetAttribute("codeSystemName", "LOINC");
            rootNode.AppendChild(node12);

            // The section element is returned so the caller can append title/text pairs or nested
            // sections to it.
            return rootNode;
        }

        /// <summary>
        /// 创建内容块节点
        /// </summary>
        private void CreateBlockNode(XmlDocument xmlDoc, XmlElement node, XmlNode oldBlockNode)
        {
            XmlElement node14;
            node14 = xmlDoc.CreateElement("title");
            // The control's Reserve2 attribute becomes the title; a control without it throws and
            // the caller falls back to the empty document.
            node14.InnerText = oldBlockNode.Attributes["Reserve2"].Value;
            node.AppendChild(node14);
            node14 = xmlDoc.CreateElement("text");
            // Only the first child's InnerText, which joins all of its descendant text, is used;
            // any later children of the control are ignored.
            if (oldBlockNode.ChildNodes.Count == 0)
                node14.InnerText = "";
            else
                node14.InnerText = oldBlockNode.ChildNodes[0].InnerText;
            node.AppendChild(node14);
        }

        /// <summary>
        /// 将元素及其子元素复制到指定命名空间
        /// </summary>
        private XmlElement MoveToNamespace(XmlDocument xmlDoc, XmlElement element, string ns)
        {
            // The copy gets the same local name in the target namespace with no prefix, so the
            // root's xmlns attribute agrees with its element's namespace.
            XmlElement result = xmlDoc.CreateElement(element.LocalName, ns);
            // Attributes are cloned as they are: unprefixed ones stay without a namespace and the
            // xmlns declarations are copied over unchanged.
            foreach (XmlAttribute attr in element.Attributes)
                result.Attributes.Append((XmlAttribute)attr.CloneNode(true));
            // Elements are rebuilt recursively in the namespace, while comments and text are
            // cloned directly; the source tree is never modified.
            foreach (XmlNode child in element.ChildNodes)
                result.AppendChild(child is XmlElement ? MoveToNamespace(xmlDoc, (XmlElement)child, ns) : child.CloneNode(true));
            return result;
        }
    }

}
