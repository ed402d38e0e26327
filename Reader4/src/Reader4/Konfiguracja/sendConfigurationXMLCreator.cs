/*
 * Builds an XML settings document for one meter and writes it to a fixed file in the user's temp
 * folder. The constructor starts a document holding only an XML declaration. CreateMeter must be
 * called once before either list method, because both append to the root through mainNode and fail
 * on null without it. Each list method adds one settingSet block, and Close saves the whole
 * document.
 */
using Reader4.DostawcaDanych;
using Reader4.OdczytZMiernika;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Reader4.Konfiguracja
{
	internal class sendConfigurationXMLCreator : IDisposable
	{
		internal string XMLFilePath
		{
			get
			{
				return this.file;
			}
		}

		public sendConfigurationXMLCreator()
		{
			// The file name is fixed, so every instance targets the same path. XMLFilePath returns
			// it whether or not Close has run yet.
			this.file = Path.GetTempPath() + "TelbetorFietcherConfiguration_Upload.xml";
			this.xml = new XmlDocument();
			XmlDeclaration newChild = this.xml.CreateXmlDeclaration("1.0", "utf-8", null);
			this.xml.AppendChild(newChild);
		}

		public void CreateMeter(ClassManagerFietchera.MeterDevice meter)
		{
			// The root element is created in the namespace, and its xmlns attribute is also
			// written with the same URI. A second call would append a second root element, which
			// XmlDocument rejects.
			XmlElement xmlElement = this.xml.CreateElement("meter", "http://www.vendor.example/TelbetorFetcher.xsd");
			xmlElement.SetAttribute("model", meter.MeterName);
			xmlElement.SetAttribute("SN", meter.serialNumber);
			xmlElement.SetAttribute("xmlns", "http://www.vendor.example/TelbetorFetcher.xsd");
			this.mainNode = this.xml.AppendChild(xmlElement);
		}

		public void SaveObiektList(List<xmlTelbetorFietcherMPI530ConfigurationParser.NameList> lista)
		{
			// Every child reuses the root's namespace URI, so the whole tree stays in one
			// namespace. The set is labelled with the parser's typDanychObiekty value.
			XmlNode xmlNode = this.xml.CreateElement("settingSet", this.mainNode.NamespaceURI);//typ danych
			this.mainNode.AppendChild(xmlNode);
			XmlNode xmlNode2 = this.xml.CreateElement("name", this.mainNode.NamespaceURI);
			xmlNode2.InnerText = xmlTelbetorFietcherMPI530ConfigurationParser.typDanychObiekty;
			xmlNode.AppendChild(xmlNode2);
			// Each entry becomes a textSetting whose name and settingID are both its list index.
			// For a two-entry list these are 0 and 1, with minLength, maxLength and text copied
			// from MinValue, MaxValue and Text. An empty list leaves a settingSet that holds only
			// its name.
			for (int i = 0; i < lista.Count; i++)
			{
				xmlNode2 = this.xml.CreateElement("textSetting", this.mainNode.NamespaceURI);
				xmlNode.AppendChild(xmlNode2);
				XmlNode xmlNode3 = this.xml.CreateElement("name", this.mainNode.NamespaceURI);
				xmlNode3.InnerText = i.ToString();
				XmlNode xmlNode4 = this.xml.CreateElement("minLength", this.mainNode.NamespaceURI);
				xmlNode4.InnerText = lista[i].MinValue.ToString();
				XmlNode xmlNode5 = this.xml.CreateElement("maxLength", this.mainNode.NamespaceURI);
				xmlNode5.InnerText = lista[i].MaxValue.ToString();
				XmlNode xmlNode6 = this.xml.CreateElement("text", this.mainNode.NamespaceURI);
				xmlNode6.InnerText = lista[i].Text.ToString();
				XmlNode xmlNode7 = this.xml.CreateElement("settingID", this.mainNode.NamespaceURI);
				xmlNode7.InnerText = i.ToString();
				xmlNode2.AppendChild(xmlNode3);
				xmlNode2.AppendChild(xmlNode4);
				xmlNode2.AppendChild(xmlNode5);
				xmlNode2.AppendChild(xmlNode6);
				xmlNode2.AppendChild(xmlNode7);
			}
		}

		/// <summary>
		/// Uses the same layout as SaveObiektList but is labelled with typDanychPunktyPomiarowe.
		/// Calling both methods yields two sibling settingSet elements, in call order.
		/// </summary>
		public void SavePointNameList(List<xmlTelbetorFietcherMPI530ConfigurationParser.NameList> lista)
		{
			XmlNode xmlNode = this.xml.CreateElement("settingSet", this.mainNode.NamespaceURI);//typ danych
			this.mainNode.AppendChild(xmlNode);
			XmlNode xmlNode2 = this.xml.CreateElement("name", this.mainNode.NamespaceURI);
			xmlNode2.InnerText = xmlTelbetorFietcherMPI530ConfigurationParser.typDanychPunktyPomiarowe;
			xmlNode.AppendChild(xmlNode2);
			for (int i = 0; i < lista.Count; i++)
			{
				xmlNode2 = this.xml.CreateElement("textSetting", this.mainNode.NamespaceURI);
				xmlNode.AppendChild(xmlNode2);
				XmlNode xmlNode3 = this.xml.CreateElement("name", this.mainNode.NamespaceURI);
				xmlNode3.InnerText = i.ToString();
				XmlNode xmlNode4 = this.xml.CreateElement("minLength", this.mainNode.NamespaceURI);
				xmlNode4.InnerText = lista[i].MinValue.ToString();
				XmlNode xmlNode5 = this.xml.CreateElement("maxLength", this.mainNode.NamespaceURI);
				xmlNode5.InnerText = lista[i].MaxValue.ToString();
				XmlNode xmlNode6 = this.xml.CreateElement("text", this.mainNode.NamespaceURI);
				xmlNode6.InnerText = lista[i].Text.ToString();
				XmlNode xmlNode7 = this.xml.CreateElement("settingID", this.mainNode.NamespaceURI);
				xmlNode7.InnerText = i.ToString();
				xmlNode2.AppendChild(xmlNode3);
				xmlNode2.AppendChild(xmlNode4);
				xmlNode2.AppendChild(xmlNode5);
				xmlNode2.AppendChild(xmlNode6);
				xmlNode2.AppendChild(xmlNode7);
			}
		}

		public void Close()
		{
			// Nothing reaches disk before this call. XmlDocument.Save replaces any file already at
			// this path.
			this.xml.Save(this.file);
		}

		public void Dispose()
		{
		}

		private string file;

		private XmlDocument xml;

		private XmlNode mainNode;
	}
}
