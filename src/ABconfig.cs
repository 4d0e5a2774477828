/*
 * Keeps a description and a GUID for each network node in FrmMain.myNodeConfig, saved in an XML
 * file under the user's application data folder. LoadConfigFile first resets the array to empty
 * records. It then reads each /Config_File/node into the array in order, or writes a blank file
 * with MAX_NETWORK_NODES nodes when no file exists. The XmlDocument stays in memory, and
 * SaveConfigFile copies the array back into those same nodes by position before writing, so
 * LoadConfigFile must run first.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.IO;


namespace MeldeVex
{
    sealed class ABconfig
    {

        static string AppDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
        
        static string FileName = AppDataPath + @"\WeldaRia\ARXconfigV3.cfg";
        static string xmlFileName = AppDataPath + @"\WeldaRia\ARXconfigV3.xml";

        XmlDocument xmlDoc = new XmlDocument();


        [Serializable()]
        public class NodeConfigRecord
        {

            public String description;
            public String GUID;
        }


        public void LoadConfigFile()
        {
            InitializeConfigArray();

            try
            {
                FileInfo FI = new FileInfo(xmlFileName);
                if (FI.Exists)
                {
                    int cnt = 0;

                    // With the resolver set to null, the loader does not fetch external DTDs or
                    // entities named in the file.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(xmlFileName);
                    XmlNodeList nodeList = xmlDoc.SelectNodes("/Config_File/node");

                    foreach (XmlNode n in nodeList)
                    {
                        // Nodes map to array slots by position. A node without a description or
                        // guid element, or more nodes than the array holds, throws into the empty
                        // catch and leaves the slots filled so far.
                        FrmMain.myNodeConfig[cnt].description = n.SelectSingleNode("description").InnerText;
                        FrmMain.myNodeConfig[cnt].GUID = n.SelectSingleNode("guid").InnerText;
                        cnt++;
                    }


                }
                else
                {

                    // The array keeps the empty records set above, because only the new file gets
                    // placeholder text.
                    CreateBlankXMLConfig();
                }
            }
            catch (Exception)
            {
            }


        }

        public void SaveConfigFile()
        {
            XmlNodeList nodeList = xmlDoc.SelectNodes("/Config_File/node");
            int cnt = 0;

            // When the file holds fewer nodes than the array, the later array entries are not
            // written.
            foreach (XmlNode n in nodeList)
            {
                n.SelectSingleNode("description").InnerText = FrmMain.myNodeConfig[cnt].description;
                n.SelectSingleNode("guid").InnerText = FrmMain.myNodeConfig[cnt].GUID;
                cnt++;
            }

            xmlDoc.Save(xmlFileName);
        }


        public void InitializeConfigArray()
        {
            for (int i = 0; i < FrmMain.MAX_NETWORK_NODES; i++)
            {
                FrmMain.myNodeConfig[i] = new NodeConfigRecord();
                FrmMain.myNodeConfig[i].GUID = "";
                FrmMain.myNodeConfig[i].description = "";

            }
        }

        public void CreateBlankXMLConfig()
        {


            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", null, null);

            xmlDoc.AppendChild(xmldecl);

            XmlElement root = xmlDoc.CreateElement("Config_File");

            xmlDoc.AppendChild(root);

            XmlElement element_to_add;


            // Writing one node for each possible network node lets a later load fill every slot.
            for (int i = 0; i < FrmMain.MAX_NETWORK_NODES; i++)
            {

                element_to_add = xmlDoc.CreateElement("node");


                XmlElement elementDescription = xmlDoc.CreateElement("description");

                // After the next load, this placeholder becomes the node's description.
                elementDescription.InnerText = "<add description>";
                element_to_add.AppendChild(elementDescription);

                XmlElement elementGUID = xmlDoc.CreateElement("guid");

                elementGUID.InnerText = "";
                element_to_add.AppendChild(elementGUID);


                root.AppendChild(element_to_add);
            }

            // The folder is created first because Save fails without it, and an existing folder is
            // left as it is.
            Directory.CreateDirectory(AppDataPath + @"\WeldaRia");
            xmlDoc.Save(xmlFileName);


        }

    }
}
