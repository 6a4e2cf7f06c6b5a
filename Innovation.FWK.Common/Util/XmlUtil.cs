/*
 * Reads, searches, builds and saves XML documents through static helpers over System.Xml. Open and
 * Create produce an XmlDocument and Save writes one back to disk. The file-path overloads of
 * GetXmlElement and GetXmlElementList call Open first, then hand the document's ChildNodes to the
 * node-list overloads, which do the actual searching. Every name comparison upper-cases both
 * sides, so element and attribute names match regardless of case, while attribute values given in
 * SSP pairs must match exactly. Recursive single-result searches walk the tree depth first in
 * document order and stop at the first hit, and the list searches collect every match but do not
 * look inside an element once it has matched.
 */
using System.Collections.Generic;
using System.Xml;
using Innovation.FWK.Common.CoreType.KeyValuePairs;
using Innovation.FWK.Common.Enums;

namespace Innovation.FWK.Common.Util
{
    public class XmlUtil
    {
        /// <summary>
        /// 创建XmlDocument
        /// </summary>
        public static XmlDocument Create()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // The declaration becomes the document's first child, so a root element must be
            // appended after it. Save later writes the file in the UTF-8 encoding that this
            // declaration names.
            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDoc.AppendChild(xmldecl);
            return xmlDoc;
        }

        /// <summary>
        /// 打开XML文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        public static XmlDocument Open(string filePath)
        {
            XmlDocument xmldoc = null;
            try
            {
                xmldoc = new XmlDocument();
                // With no resolver, Load does not fetch external resources such as a DTD or
                // external entities that the file refers to.
                xmldoc.XmlResolver = null;
                xmldoc.Load(filePath);
            }
            catch (System.Exception ex)
            {
                // Any failure, such as a missing file, a denied path or malformed XML, is logged
                // as a message plus the exception and reported as null. Every caller must
                // therefore check for null before using the result.
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, "XmlUtil.Open: Load xml file failed.");
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, ex);
                // xmldoc was already assigned before Load threw, so without this reset an empty or
                // partly built document would be returned as if loading had worked.
                xmldoc = null;
            }
            return xmldoc;
        }

        /// <summary>
        /// 创建Xml属性
        /// </summary>
        /// <param name="attrName">属性Key</param>
        /// <param name="attrValue">属性Value</param>
        public static KeyValuePair<string, string> CreateAttr(string attrName, string attrValue)
        {
            // Only pairs the two strings; nothing is checked, so null or empty names pass through
            // unchanged.
            return new KeyValuePair<string, string>(attrName, attrValue);
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="xmlDoc">xml document</param>
        /// <param name="filePath">file path</param>
        public static bool Save(XmlDocument xmlDoc, string filePath)
        {
            bool result = false;
            try
            {
                // An existing file at filePath is overwritten. A null xmlDoc or an unwritable path
                // throws inside the try, is logged, and yields false, so true means the write
                // finished.
                xmlDoc.Save(filePath);
                result = true;
            }
            catch (System.Exception ex)
            {
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, ex);
            }
            return result;
        }

        /// <summary>
        /// 获取XmlElement的指定属性
        /// </summary>
        /// <param name="node">XmlElement</param>
        /// <param name="attrName">属性名</param>
        public static XmlAttribute GetXmlAttribute(XmlElement node, string attrName)
        {
            XmlAttribute attribute = null;
            // A null attrName throws here, before the loop. Asking for " id " finds either
            // id="..." or ID="...", and if an element carries both spellings the first one in
            // attribute order is returned; null means no match.
            attrName = attrName.Trim().ToUpper();
            foreach (XmlNode item in node.Attributes)
            {
                if (item.NodeType == XmlNodeType.Attribute)
                {
                    if (item.Name.Trim().ToUpper() == attrName)
                    {
                        attribute = item as XmlAttribute;
                        break;
                    }
                }
            }
            return attribute;
        }

        /// <summary>
        /// 获取XmlElement指定属性的值
        /// </summary>
        /// <param name="node">XmlElement</param>
        /// <param name="attrName">属性名</param>
        public static string GetXmlAttributeValue(XmlElement node, string attrName)
        {
            string value = null;
            XmlAttribute xmlAttribute = GetXmlAttribute(node, attrName);
            // Null means the attribute is absent, while an attribute written as a="" yields an
            // empty string, so callers can tell the two cases apart.
            if (xmlAttribute != null)
            {
                value = xmlAttribute.Value;
            }
            return value;
        }

        /// <summary>
        /// 获取匹配的第一个XmlElement
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="nodeName">节点名称</param>
        /// <param name="attrs">节点的属性集(默认为不匹配任何属性)</param>
        public static XmlElement GetXmlElement(string filePath, string nodeName, params SSP[] attrs)
        {
            XmlElement targetNode = null;
            // Unlike the plain-name overloads, the params overloads upper-case nodeName without
            // trimming it, while element names are trimmed, so a name passed with surrounding
            // spaces never matches here.
            nodeName = nodeName.ToUpper();    //忽略大小写比较
            // Open returns null when the file cannot be read or parsed, and so does this method.
            XmlDocument xmlDoc = Open(filePath);
            if (xmlDoc != null) targetNode = GetXmlElement(xmlDoc.ChildNodes, nodeName, attrs);
            return targetNode;
        }

        /// <summary>
        /// 从一个XmlElement节点中获取符合条件的子XmlElement
        /// </summary>
        /// <param name="parentNode">父级节点XmlElement</param>
        /// <param name="nodeName">目标XmlElement名称</param>
        /// <param name="attrs">目标XmlElement的满足条件属性,如果不指定将返回匹配的第一个XmlElement节点</param>
        public static XmlElement GetXmlElement(XmlElement parentNode, string nodeName, params SSP[] attrs)
        {
            XmlElement targetNode = null;
            nodeName = nodeName.ToUpper();    //忽略大小写比较
            // All descendants of parentNode are searched, not only its direct children, but
            // parentNode's own name is never compared.
            targetNode = GetXmlElement(parentNode.ChildNodes, nodeName, attrs);
            return targetNode;
        }

        /// <summary>
        /// 从XmlNodeList中获取符合条件的XmlElement
        /// </summary>
        /// <param name="nodeList">XmlNodeList</param>
        /// <param name="nodeName">目标XmlElement名称</param>
        /// <param name="attrs">目标XmlElement的满足条件属性,如果不指定将返回匹配的第一个XmlElement节点</param>
        public static XmlElement GetXmlElement(XmlNodeList nodeList, string nodeName, params SSP[] attrs)
        {
            XmlElement targetNode = null;
            nodeName = nodeName.ToUpper();    //忽略大小写比较
            // The walk is pre-order: each element is tested, then its whole subtree, then its next
            // sibling, so the first match in document order wins. Example: in
            // <r><a><b/></a><b/></r>, searching b with no attrs returns the b inside a. Text,
            // comment and declaration nodes are skipped.
            foreach (XmlNode item in nodeList)
            {
                if (item.NodeType == XmlNodeType.Element)
                {
                    if (item.Name.Trim().ToUpper() == nodeName)
                    {
                        // Each pair requires an attribute whose name matches Key
                        // case-insensitively and whose value equals Value exactly, case included;
                        // the loop stops at the first failing pair, so all pairs must hold.
                        // Example: (id, "7") matches <item ID="7"> but not <item id="07">, nor an
                        // item with no id, because a missing attribute yields null and
                        // Equals(null) is false.
                        bool isMatched = attrs.Length == 0;   //如果没有指定属性,则只匹配节点名称
                        foreach (SSP attr in attrs)
                        {
                            string attrValue = GetXmlAttributeValue((XmlElement)item, attr.Key);
                            if (attr.Value.Equals(attrValue))
                            {
                                isMatched = true;
                            }
                            else
                            {
                                isMatched = false;
                                break;
                            }
                        }
                        if (isMatched)
                        {
                            targetNode = item as XmlElement;
                        }
                    }
                    if (targetNode == null)
                    {
                        // The search descends into every element that did not match, including
                        // one whose name matches but whose attributes fail.
                        if (item.ChildNodes.Count > 0)
                        {
                            targetNode = GetXmlElement(item.ChildNodes, nodeName, attrs);
                        }
                    }
                }
                // A hit from the element itself or from its subtree ends the loop, so later
                // siblings are never examined.
                if (targetNode != null)
                {
                    break;
                }
            }
            return targetNode;
        }

        /// <summary>
        /// 从一个XmlDocument中获取匹配的XmlNode
        /// </summary>
        /// <param name="xmlDoc">xml document</param>
        /// <param name="nodeName">XmlElement Name</param>
        public static XmlNode GetXmlNode(XmlDocument xmlDoc, string nodeName)
        {
            // Starting from the document's ChildNodes means the root element itself can be the
            // result.
            return GetXmlNode(xmlDoc.ChildNodes, nodeName);
        }

        /// <summary>
        /// 从一个XmlNode中获取匹配的XmlNode
        /// </summary>
        /// <param name="xmlNode">xml node</param>
        /// <param name="nodeName">XmlElement Name</param>
        public static XmlNode GetXmlNode(XmlNode xmlNode, string nodeName)
        {
            // Only descendants of xmlNode are searched; xmlNode's own name is not compared.
            return GetXmlNode(xmlNode.ChildNodes, nodeName);
        }

        /// <summary>
        /// 从XmlNodeList中获取匹配的XmlNode
        /// </summary>
        /// <param name="xmlNodeList">XmlNodeList</param>
        /// <param name="nodeName">XmlElement Name</param>
        public static XmlNode GetXmlNode(XmlNodeList xmlNodeList, string nodeName)
        {
            XmlNode targetNode = null;
            nodeName = nodeName.Trim().ToUpper();    //忽略大小写比较
            foreach (XmlNode node in xmlNodeList)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    // Only a non-matching element is descended into, which is enough because a
                    // match ends the search at once. The result is the first element of that name
                    // in document order, or null.
                    if (node.Name.Trim().ToUpper() == nodeName)
                    {
                        targetNode = node;
                    }
                    else
                    {
                        if (node.HasChildNodes)
                        {
                            targetNode = GetXmlNode(node.ChildNodes, nodeName);
                        }
                    }
                    if (targetNode != null)
                    {
                        break;
                    }
                }
            }
            return targetNode;
        }

        /// <summary>
        /// 获取满足条件的XmlNode(必须节点名称和属性名都符合才能返回)
        /// </summary>
        /// <param name="xmlNodeList">XmlNodeList</param>
        /// <param name="nodeName">XmlElement Name</param>
        /// <param name="attrs">满足历条件的属性集</param>
        public static XmlNode GetXmlNodeByAttribute(XmlNodeList xmlNodeList, string nodeName, params SSP[] attrs)
        {
            XmlNode targetNode = null;
            nodeName = nodeName.Trim().ToUpper();  //忽略大小写比较
            foreach (XmlNode node in xmlNodeList)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    if (node.Name.Trim().ToUpper() == nodeName)    //节点名称匹配
                    {
                        // isMatch starts false, so unlike GetXmlElement an empty attrs array never
                        // matches and the method returns null; at least one pair is required.
                        // Values are read through GetXmlNodeAttributeValue, so the same
                        // case-insensitive name lookup applies.
                        bool isMatch = false;
                        foreach (SSP attr in attrs)
                        {
                            string attrValue = GetXmlNodeAttributeValue(node, attr.Key);
                            if (attr.Value.Equals(attrValue))
                            {
                                isMatch = true;
                            }
                            else
                            {
                                isMatch = false;
                                break;
                            }
                        }
                        if (isMatch)
                        {
                            targetNode = node;
                        }
                    }
                    // An element whose name matches but whose attributes fail is still searched
                    // inside, so a nested element of the same name remains a candidate.
                    if (targetNode == null)
                    {
                        if (node.HasChildNodes)
                        {
                            targetNode = GetXmlNodeByAttribute(node.ChildNodes, nodeName, attrs);
                        }
                    }
                    if (targetNode != null)
                    {
                        break;
                    }
                }
            }
            return targetNode;
        }

        /// <summary>
        /// 从XmlNode中取得同名XmlNode对象的集合
        /// </summary>
        /// <param name="xmlNode">xml node</param>
        /// <param name="nodeName">XmlNode Name</param>
        public static List<XmlNode> GetXmlNodeList(XmlNode xmlNode, string nodeName)
        {
            List<XmlNode> nodeList = new List<XmlNode>();
            nodeName = nodeName.Trim().ToUpper();
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    // Matches are collected in document order, but a matching element is not
                    // looked inside. Example: for <r><a><a/></a><b><a/></b></r>, searching a from
                    // r returns the outer a and the a under b, not the a nested in the first a.
                    if (node.Name.Trim().ToUpper() == nodeName)
                    {
                        nodeList.Add(node);
                    }
                    else
                    {
                        if (node.HasChildNodes)
                        {
                            nodeList.AddRange(GetXmlNodeList(node, nodeName));   //递归搜索
                        }
                    }
                }
            }
            return nodeList;
        }

        /// <summary>
        /// 从XmlNodeList中取得同名XmlNode对象的集合
        /// </summary>
        /// <param name="xmlNodeList">xml node list</param>
        /// <param name="nodeName">XmlNode Name</param>
        public static List<XmlNode> GetXmlNodeList(XmlNodeList xmlNodeList, string nodeName)
        {
            List<XmlNode> nodeList = new List<XmlNode>();
            nodeName = nodeName.Trim().ToUpper();
            foreach (XmlNode node in xmlNodeList)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    // Same rule as the XmlNode overload, except that the entries of xmlNodeList
                    // are tested themselves, so passing a document's ChildNodes lets the root
                    // element match.
                    if (node.Name.Trim().ToUpper() == nodeName)
                    {
                        nodeList.Add(node);
                    }
                    else
                    {
                        if (node.HasChildNodes)
                        {
                            nodeList.AddRange(GetXmlNodeList(node.ChildNodes, nodeName));   //递归搜索
                        }
                    }
                }
            }
            return nodeList;
        }

        /// <summary>
        /// 从XmlNodeList中取得同名XmlNode对象的集合
        /// </summary>
        /// <param name="xmlNodeList">xml node list</param>
        /// <param name="nodeName">XmlNode Name</param>
        public static List<XmlNode> GetXmlNodeListWithoutChildren(XmlNodeList xmlNodeList, string nodeName)
        {
            List<XmlNode> nodeList = new List<XmlNode>();
            nodeName = nodeName.Trim().ToUpper();
            // No descendants are visited; only the entries of xmlNodeList are tested, so passing
            // parent.ChildNodes returns the matching direct children in order.
            foreach (XmlNode node in xmlNodeList)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    if (node.Name.Trim().ToUpper() == nodeName)
                    {
                        nodeList.Add(node);
                    }
                }
            }
            return nodeList;
        }

        /// <summary>
        /// 从XmlNode中获取指定属性的值
        /// </summary>
        public static string GetXmlNodeAttributeValue(XmlNode xmlNode, string attributeName)
        {
            string value = null;
            attributeName = attributeName.Trim().ToUpper();
            // Attributes is null for nodes that are not elements, such as text or comment nodes,
            // and then the method returns null instead of throwing. A null attributeName throws at
            // the Trim above.
            if (xmlNode.Attributes != null)
            {
                foreach (XmlAttribute attribute in xmlNode.Attributes)
                {
                    if (attribute.NodeType == XmlNodeType.Attribute)
                    {
                        // Names are trimmed and upper-cased on both sides, and the first match in
                        // attribute order supplies the value.
                        if (attribute.Name.Trim().ToUpper() == attributeName)
                        {
                            value = attribute.Value;
                            break;
                        }
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// 获取XmlElement节点
        /// </summary>
        public static XmlElement GetXmlElement(XmlDocument xmlDoc, XmlElement parentNode, bool isCreate, string nodeName, params SSP[] attrs)
        {
            XmlElement childNode = null;
            nodeName = nodeName.Trim();
            // Only the direct children of parentNode are examined, not deeper descendants. Name
            // and attribute matching follow the recursive GetXmlElement, with an empty attrs array
            // matching on name alone.
            foreach (XmlNode node in parentNode.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    if (node.Name.Trim().ToUpper() == nodeName.ToUpper())
                    {
                        bool isAttrEqual = attrs.Length == 0;    //如果没有指定属性,则只验证节点名称       
                        foreach (SSP attr in attrs)
                        {
                            string attrValue = GetXmlNodeAttributeValue(node, attr.Key);
                            if (attr.Value.Equals(attrValue))
                            {
                                isAttrEqual = true;
                            }
                            else
                            {
                                isAttrEqual = false;
                                break;
                            }
                        }
                        if (isAttrEqual)
                        {
                            childNode = node as XmlElement;
                        }
                    }
                    if (childNode != null)
                    {
                        break;
                    }
                }
            }
            // With isCreate false and no match the result is null. Once an element has been
            // created, a second call with the same arguments finds it among the children instead
            // of adding another.
            if (childNode == null && isCreate)
            {
                // The element takes the trimmed nodeName in its given casing. xmlDoc must be the
                // document that owns parentNode, since appending an element created by another
                // document throws.
                childNode = xmlDoc.CreateElement(nodeName);
                foreach (SSP attr in attrs)
                {
                    // A repeated Key leaves the last Value on the new element, so that element
                    // then fails the very match that would have found it.
                    childNode.SetAttribute(attr.Key, attr.Value);
                }
                // The new element is added as parentNode's last child, after any existing
                // children.
                parentNode.AppendChild(childNode);
            }
            return childNode;
        }

        /// <summary>
        /// 从一个XmlElement中获取与其子元素匹配XmlElement
        /// </summary>
        /// <param name="parentNode">父级节点</param>
        /// <param name="nodeName">目标名称</param>
        public static XmlElement GetXmlElement(XmlElement parentNode, string nodeName)
        {
            // Like the params overload with no attrs, this searches all descendants of parentNode
            // in document order, but it trims nodeName before comparing.
            return GetXmlElement(parentNode.ChildNodes, nodeName);
        }

        /// <summary>
        /// 从XmlNodeList中获取匹配XmlElement
        /// </summary>
        /// <param name="nodeList">XmlNodeList</param>
        /// <param name="nodeName">节点名称</param>
        public static XmlElement GetXmlElement(XmlNodeList nodeList, string nodeName)
        {
            XmlElement targetNode = null;
            nodeName = nodeName.Trim().ToUpper();    //忽略大小写比较
            foreach (XmlNode item in nodeList)
            {
                if (item.NodeType == XmlNodeType.Element)
                {
                    // Only a non-matching element is descended into; a match ends the search, so
                    // the first element of that name in document order is returned.
                    if (item.Name.Trim().ToUpper() == nodeName)
                    {
                        targetNode = item as XmlElement;
                    }
                    else
                    {
                        if (item.HasChildNodes)
                        {
                            targetNode = GetXmlElement(item.ChildNodes, nodeName);
                        }
                    }
                    if (targetNode != null)
                    {
                        break;
                    }
                }
            }
            return targetNode;
        }

        /// <summary>
        /// 从一个Xml文档获取第一个名称为nodeName的XmlElement
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="nodeName">节点名称</param>
        public static XmlElement GetXmlElement(string filePath, string nodeName)
        {
            XmlDocument xmlDoc = Open(filePath);
            // Null comes back both when the file cannot be opened and when no element matches; the
            // root element can itself be the result.
            return xmlDoc == null ? null : GetXmlElement(xmlDoc.ChildNodes, nodeName);
        }

        /// <summary>
        /// 从一个Xml文档获取所有名称为nodeName的XmlElement
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="nodeName">节点名称</param>
        public static List<XmlElement> GetXmlElementList(string filePath, string nodeName)
        {
            XmlDocument xmlDoc = Open(filePath);
            // A file that cannot be opened yields an empty list rather than null, so a load
            // failure looks the same as a document with no matches except in the log.
            return xmlDoc == null ? new List<XmlElement>() : GetXmlElementList(xmlDoc.ChildNodes, nodeName);
        }

        /// <summary>
        /// 从节点列表中获取所有名称为nodeName的子孙节点
        /// </summary>
        /// <param name="nodeList">XmlNodeList对象</param>
        /// <param name="nodeName">子节点名称</param>
        public static List<XmlElement> GetXmlElementList(XmlNodeList nodeList, string nodeName)
        {
            List<XmlElement> elementList = new List<XmlElement>();
            foreach (XmlNode node in nodeList)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    // Each element in nodeList contributes only its descendants; the element
                    // itself is never compared. Example: for a file whose root is <config> holding
                    // one <config/>, GetXmlElementList(path, "config") returns just the inner
                    // element, and a lone root <config> yields an empty list.
                    List<XmlElement> childElements = GetXmlElementList(node as XmlElement, nodeName);
                    if (childElements.Count > 0)
                    {
                        elementList.AddRange(childElements);
                    }
                }
            }
            return elementList;
        }

        /// <summary>
        /// 从XmlElement中获取所有名称为nodeName的子孙节点
        /// </summary>
        /// <param name="parentNode">XmlElement</param>
        /// <param name="nodeName">节点名称</param>
        public static List<XmlElement> GetXmlElementList(XmlElement parentNode, string nodeName)
        {
            List<XmlElement> targetNodes = new List<XmlElement>();
            nodeName = nodeName.Trim().ToUpper();    //忽略大小写比较
            foreach (XmlNode item in parentNode.ChildNodes)
            {
                if (item.NodeType == XmlNodeType.Element)
                {
                    // Matches are gathered in document order, and a matching element is not
                    // searched further, so an element nested inside a match is left out.
                    if (item.Name.Trim().ToUpper() == nodeName)
                    {
                        targetNodes.Add(item as XmlElement);
                    }
                    else
                    {
                        if (item.ChildNodes.Count > 0)
                        {
                            List<XmlElement> subNodeList = GetXmlElementList(item as XmlElement, nodeName);
                            if (subNodeList.Count > 0)
                            {
                                targetNodes.AddRange(subNodeList);
                            }
                        }
                    }
                }
            }
            return targetNodes;
        }
    }
}
