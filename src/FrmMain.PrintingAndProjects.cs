/*
 * Prints the selected image or its settings, saves and loads XML project files, saves the
 * previewed image, and handles the menu clicks that reach these tasks. When saving, the filter
 * index the user leaves selected in the dialog decides which sections SaveProject writes. Each
 * section writer emits one part of a MIAProject root, and writeXMLPropertyItem turns each
 * imageObject property into a PropertyItem with a numeric ID, a value string and a type label.
 * Loading reads the same XPaths back, updates settings and paths, adds the listed files to the
 * batch, and passes each PropertyItem's ID to FindDest, which sets the matching imageObject
 * property. The IDs written by WriteProjectProperties and the cases in FindDest must stay in step,
 * because on load the ID alone picks the target property. imageObject, AppSettings.Default and the
 * two project text boxes are the state shared by the writers, the reader and the print handler.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using MIA.Classes;
using MIA.Other;
using MIA.UserControls;

namespace MIA
{
    /// <summary>
    /// Main Form
    /// </summary>
    public partial class FrmMain : System.Windows.Forms.Form
    {
        #region private
        /// <summary>
        /// Draws one page from the top-left of the margin bounds downward, adding the font's line
        /// height to yPos after each text line. HasMorePages is never set, so each job prints a
        /// single page. Depending on PrintImageSettings, the page shows either the settings text or
        /// the image, never both.
        /// </summary>
        private void PRINT_WORKER2(Object sender, PrintPageEventArgs e)
        {
            // printer settings
            float marginLeft, marginTop, marginRight, marginBottom;
            // Every position below is in MarginBounds units, and drawing starts at its top-left
            // corner.
            marginLeft = e.MarginBounds.Left;
            marginTop = e.MarginBounds.Top;
            marginRight = e.MarginBounds.Right;
            marginBottom = e.MarginBounds.Bottom;

            // The printable size is the margin box; for example, Left 100 and Right 750 give a
            // width of 650.
            int printableWidth = (int)(marginRight - marginLeft);
            int printableHeight = (int)(marginBottom - marginTop);

            // These copies are the box the image is fitted into. Only the height copy is later cut
            // down to the space under the text, while the plain values stay as the full box used
            // by the fit test.
            int iPrintableWidth = printableWidth;
            int iPrintableHeight = printableHeight;

            // Both start positions are truncated to whole units before being stored as floats.
            float yPos = (int)marginTop;
            float xPos = (int)marginLeft;

            string theFileName = "";
            // One Arial 10 font is used for every text line on the page.
            Font font = new Font("Arial", 10);
            // The line height is measured on the printer's Graphics so that spacing matches the
            // output device.
            float lineHeight = font.GetHeight(e.Graphics);

            // file name
            if (IsImageSelectedInSource() && AppSettings.Default.PrintFileName)
            {
                // The name is printed only when a source image is selected and PrintFileName is
                // on; otherwise this header line is left empty.
                theFileName = this.GetSelectedFileName();
                e.Graphics.DrawString(theFileName, font, Brushes.Black, xPos, yPos);
                yPos += lineHeight;
            }

            // A blank line plus one unit always separates the header from the body, whether or not
            // a name was printed.
            yPos += lineHeight + 1;

            // With PrintImageSettings on, the settings list is printed and the image branch below
            // is skipped entirely.
            if (AppSettings.Default.PrintImageSettings)
            {
                // PrintProperties gives one string per line, and each is drawn at the current yPos
                // before it moves down.
                String[] theProperties = imageObject.PrintProperties(imageObject);
                // properties
                foreach (string s in theProperties)
                {
                    e.Graphics.DrawString(s, font, Brushes.Black, xPos, yPos);
                    yPos += lineHeight;
                }

                // The project details are switched by the PrintFileName setting too, and both
                // detail boxes are joined with a period and a line break into one DrawString call.
                if (AppSettings.Default.PrintFileName)
                {
                    String projectDetails = txtProjectDetails.Text + ".\r\n" + txtProjectDetails2.Text;
                    e.Graphics.DrawString(projectDetails, font, Brushes.Black, xPos, yPos);
                    yPos += lineHeight;
                }
            }
            else
            {
                // image
                yPos += lineHeight + 1;

                // yPos already holds the top margin, so the space left runs from yPos to the bottom
                // margin. Example: top margin 100, printable height 900, line height 16, no file
                // name: yPos = 100 + 17 + 17 = 134, so 866 is left for the image.
                iPrintableHeight = (int)(marginBottom - yPos);

                // With no selected source image, this branch prints nothing beyond the header.
                if (IsImageSelectedInSource())
                {
                    // The image is reloaded from its file and run through a transformer loaded
                    // with the current imageObject, so the printout shows the present settings
                    // applied.
                    Image image = MemImage.LoadFromFileNoLock(this.GetSelectedFileName());

                    ImageTransformer transformer = new ImageTransformer();
                    transformer.updateImageProps(imageObject);
                    // The Peek executer is used with an empty file name, and the returned image
                    // replaces the loaded one.
                    image = transformer.Transform(image, "", ProcessImageExecuter.Peek);

                    // Fitting happens only when the setting is on and the image reaches the full
                    // printable width or height; smaller images print at their own size. The bound
                    // given to ExpandToBound is the reduced height left under the text.
                    if (AppSettings.Default.PrintFitToPage && (image.Width >= printableWidth || image.Height >= printableHeight))
                    {
                        Size newSize = ImageTransformer.ExpandToBound(new Size(image.Width, image.Height), new Size(iPrintableWidth, iPrintableHeight), false);
                        // ResizeImage takes the height before the width, matching the argument
                        // order used here.
                        image = transformer.ResizeImage(image, newSize.Height, newSize.Width);
                    }

                    // The image is drawn at the left margin under the header text. Afterwards it
                    // is disposed and a collection is forced straight away.
                    e.Graphics.DrawImage(image, xPos, yPos);
                    image.Dispose();
                    GC.Collect();
                }
            }
        }
        /// <summary>
        /// Handles a plain project save. Both flags start false, but SaveProject replaces them with
        /// the pair for whichever filter index the user leaves selected, so they only count for an
        /// index outside 0 to 4. Nothing is written if the dialog is cancelled.
        /// </summary>
        private void Save() //save project
        {
            bool SAVEPROPERTIES = false;
            bool SAVEPROJECTFILES = false;

            SaveFileDialog sfd = new SaveFileDialog();
            // The dialog opens on the project filter list with FILTER_PROJECT_INDEX preselected.
            sfd.Filter = FILTER_ProjectfileTYPES;
            sfd.FilterIndex = FILTER_PROJECT_INDEX;

            DialogResult dr = sfd.ShowDialog();
            if (dr != DialogResult.OK) { return; }
            SaveProject(SAVEPROPERTIES, SAVEPROJECTFILES, sfd);
        }
        /// <summary>
        /// Works like the parameterless Save, but the caller supplies the filter list and the
        /// preselected index. The flags passed in survive only when SaveProject's switch has no
        /// case for the final index.
        /// </summary>
        private void Save(bool saveProperties, bool saveProjectFiles, string filter, int filterIndex) //save properties
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = filter;
            sfd.FilterIndex = filterIndex;
            DialogResult dr = sfd.ShowDialog();
            if (dr != DialogResult.OK) { return; }
            SaveProject(saveProperties, saveProjectFiles, sfd);
        }
        /// <summary>
        /// Writes the project XML to the dialog's file name. The index the user ends on decides the
        /// sections: 1 writes paths and files only, 2 writes properties only, 3 and 4 write both,
        /// and 0 throws before the file is opened. For example, savePropertiesOnly preselects 2,
        /// but if the user switches to filter 1 the file gets paths and files and no properties.
        /// </summary>
        private void SaveProject(bool saveProperties, bool saveProjectFiles, SaveFileDialog sfd)
        {
            switch (sfd.FilterIndex)
            {
                case 0:
                    throw new Exception("");
                case 1:
                    saveProperties = false;
                    saveProjectFiles = true;
                    break;
                case 2:
                    saveProperties = true;
                    saveProjectFiles = false;
                    break;
                case 3:
                    saveProperties = true;
                    saveProjectFiles = true;
                    break;
                case 4:
                    saveProperties = true;
                    saveProjectFiles = true;
                    break;
            }

            string filename = sfd.FileName;

            // Creating the writer creates or overwrites the chosen file immediately, before any
            // content is written.
            XmlTextWriter xmlWriter = new XmlTextWriter(filename, Encoding.UTF8);

            xmlWriter.Formatting = Formatting.Indented;
            // The document is declared standalone, and indented formatting puts each element on
            // its own line.
            xmlWriter.WriteStartDocument(true);

            // Every saved file starts with the root's Name attribute and a Version child holding
            // Release and Build. A null build is written as an empty attribute.
            xmlWriter.WriteStartElement("MIAProject");
            xmlWriter.WriteStartAttribute("Name");
            xmlWriter.WriteString(av.GetAppName);
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteStartElement("Version");
            xmlWriter.WriteStartAttribute("Release");
            xmlWriter.WriteString(av.Version);
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteStartAttribute("Build");
            xmlWriter.WriteString(av.Build ?? "");
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteEndElement();

            // The four sections are written in this order under the root; OpenProjectFile finds
            // them by path, not by position.
            if (saveProjectFiles)
            {
                xmlWriter.WriteStartElement("ApplicationOptions");
                this.WriteApplicationOptions(xmlWriter);
                xmlWriter.WriteEndElement();
                this.WriteProjectDetails(xmlWriter);
                xmlWriter.WriteStartElement("ProjectPaths");
                this.WriteProjectPaths(xmlWriter);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteStartElement("Files");
                this.WriteProjectFiles(xmlWriter);
                xmlWriter.WriteEndElement();
            }

            if (saveProperties)
            {
                // The Properties element and the root are left open here; Close writes their end
                // tags when it closes the file.
                xmlWriter.WriteStartElement("Properties");
                this.WriteProjectProperties(xmlWriter);
            }

            xmlWriter.Close();
        }
        /// <summary>
        /// Writes both description boxes as Description elements told apart by their ID attribute.
        /// On load, ID "Project" fills the first box and any other ID fills the second.
        /// </summary>
        private void WriteProjectDetails(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("ProjectDetails");
            xmlWriter.WriteStartElement("Description");
            xmlWriter.WriteStartAttribute("ID");
            xmlWriter.WriteString("Project");
            xmlWriter.WriteEndAttribute();
            // WriteValue escapes the text box contents, so markup characters in the details are
            // kept as text.
            xmlWriter.WriteValue(txtProjectDetails.Text);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteStartElement("Description");
            xmlWriter.WriteStartAttribute("ID");
            xmlWriter.WriteString("Project2");
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteValue(txtProjectDetails2.Text);
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
        }
        /// <summary>
        /// Only UseProjectPaths is stored, as the bool's ToString text, "True" or "False", which
        /// bool.TryParse reads back on load.
        /// </summary>
        private void WriteApplicationOptions(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("Option");
            xmlWriter.WriteStartAttribute("UseProjectPaths");
            xmlWriter.WriteString(AppSettings.Default.UseProjectPaths.ToString());
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteEndElement();
        }
        /// <summary>
        /// Stores the last source and destination folders as two Path elements, with Type Source
        /// and Type Destination.
        /// </summary>
        private void WriteProjectPaths(XmlTextWriter xmlWriter)
        {
            xmlWriter.WriteStartElement("Path");
            xmlWriter.WriteStartAttribute("Type");
            xmlWriter.WriteString("Source");
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteStartAttribute("Src");
            xmlWriter.WriteString(AppSettings.Default.LastSource);
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteEndElement();

            xmlWriter.WriteStartElement("Path");
            xmlWriter.WriteStartAttribute("Type");
            xmlWriter.WriteString("Destination");
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteStartAttribute("Src");
            xmlWriter.WriteString(AppSettings.Default.LastDestination);
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteEndElement();
        }
        /// <summary>
        /// Writes each saved imageObject property in a fixed order. Every ID here must match the
        /// FindDest case that sets the same property, because loading ignores both Name and
        /// ValueType. WatermarkTextAngleX1Y2 takes 340, which leaves the run 0 to 44 unbroken.
        /// </summary>
        private void WriteProjectProperties(XmlTextWriter xmlWriter)
        {
            writeXMLPropertyItem(xmlWriter, 0, imageObject.Brighten, "Brighten");
            writeXMLPropertyItem(xmlWriter, 1, imageObject.BrightenValue, "BrightenValue");
            writeXMLPropertyItem(xmlWriter, 2, imageObject.ContrastAdjustment, "ContrastAdjustment");
            writeXMLPropertyItem(xmlWriter, 3, imageObject.ContrastValue, "ContrastValue");
            writeXMLPropertyItem(xmlWriter, 4, imageObject.GammaAdjustment, "GammaAdjustment");
            writeXMLPropertyItem(xmlWriter, 5, imageObject.GammaValue, "GammaValue");
            writeXMLPropertyItem(xmlWriter, 6, imageObject.EdgeDetectionEnabled, "EdgeDetectionEnabled");
            writeXMLPropertyItem(xmlWriter, 7, imageObject.EdgeDetectionType, "EdgeDetectionType");
            writeXMLPropertyItem(xmlWriter, 8, imageObject.EdgeDetectionValue, "EdgeDetectionValue");
            writeXMLPropertyItem(xmlWriter, 9, imageObject.BorderColor, "BorderColor");
            writeXMLPropertyItem(xmlWriter, 10, imageObject.BorderStyle, "BorderStyle");
            writeXMLPropertyItem(xmlWriter, 11, imageObject.Effect, "Effect");
            writeXMLPropertyItem(xmlWriter, 12, imageObject.SepiaTone, "SepiaTone");
            writeXMLPropertyItem(xmlWriter, 13, imageObject.ImageTypeSource, "ImageTypeSource");
            writeXMLPropertyItem(xmlWriter, 14, imageObject.ImageTypeResult, "ImageTypeResult");
            writeXMLPropertyItem(xmlWriter, 15, imageObject.ImageCompression, "ImageCompression");
            writeXMLPropertyItem(xmlWriter, 16, imageObject.ImageQuality, "ImageQuality");
            writeXMLPropertyItem(xmlWriter, 17, imageObject.Height, "Height");
            writeXMLPropertyItem(xmlWriter, 18, imageObject.Width, "Width");
            writeXMLPropertyItem(xmlWriter, 19, imageObject.ApplyBorderBeforeAfterWatermark, "ApplyBorderBeforeAfterWatermark");
            writeXMLPropertyItem(xmlWriter, 20, imageObject.ResizePercentage, "ResizePercentage");
            writeXMLPropertyItem(xmlWriter, 21, imageObject.ResizeAndKeepAspectRatio, "ResizeAndKeepAspectRatio");
            writeXMLPropertyItem(xmlWriter, 22, imageObject.ResizeBy, "ResizeBy");
            writeXMLPropertyItem(xmlWriter, 23, imageObject.Resize, "Resize");
            writeXMLPropertyItem(xmlWriter, 24, imageObject.ArrangeRotate, "ArrangeRotate");
            writeXMLPropertyItem(xmlWriter, 25, imageObject.AddWatermarkImage, "AddWatermarkImage");
            writeXMLPropertyItem(xmlWriter, 26, imageObject.WatermarkImage, "WatermarkImage");
            writeXMLPropertyItem(xmlWriter, 27, imageObject.WatermarkImageTransparent, "WatermarkImageTransparent");
            writeXMLPropertyItem(xmlWriter, 28, imageObject.WatermarkImageSize, "WatermarkImageSize");
            writeXMLPropertyItem(xmlWriter, 29, imageObject.WatermarkImageXPos, "WatermarkImageXPos");
            writeXMLPropertyItem(xmlWriter, 30, imageObject.WatermarkImageYPos, "WatermarkImageYPos");
            writeXMLPropertyItem(xmlWriter, 31, imageObject.WatermarkImageSubtle, "WatermarkImageSubtle");
            writeXMLPropertyItem(xmlWriter, 32, imageObject.AddWatermarkText, "AddWatermarkText");
            writeXMLPropertyItem(xmlWriter, 33, imageObject.WatermarkText, "WatermarkText");
            writeXMLPropertyItem(xmlWriter, 34, imageObject.WatermarkTextAngleEnabled, "WatermarkTextAngleEnabled");
            // Although it sits between 34 and 35 in the file, it is read back by ID, so its place
            // in the order has no effect.
            writeXMLPropertyItem(xmlWriter, 340, imageObject.WatermarkTextAngleX1Y2, "WatermarkTextAngleX1Y2");
            writeXMLPropertyItem(xmlWriter, 35, imageObject.WatermarkTextFloodFilled, "WatermarkTextFloodFilled");
            writeXMLPropertyItem(xmlWriter, 36, imageObject.WatermarkTextFloodFilledOffset, "WatermarkTextFloodFilledOffset");
            writeXMLPropertyItem(xmlWriter, 37, imageObject.WatermarkTextFont, "WatermarkTextFont");
            writeXMLPropertyItem(xmlWriter, 38, imageObject.WatermarkTextStyle, "WatermarkTextStyle");
            writeXMLPropertyItem(xmlWriter, 39, imageObject.WatermarkTextSubtle, "WatermarkTextSubtle");
            writeXMLPropertyItem(xmlWriter, 40, imageObject.WatermarkTextCapitalize, "WatermarkTextCapitalize");
            writeXMLPropertyItem(xmlWriter, 41, imageObject.WatermarkTextTransparent, "WatermarkTextTransparent");
            writeXMLPropertyItem(xmlWriter, 42, imageObject.WatermarkTextCentered, "WatermarkTextCentered");
            writeXMLPropertyItem(xmlWriter, 43, imageObject.WatermarkTextFromEdge, "WatermarkTextFromEdge");
            writeXMLPropertyItem(xmlWriter, 44, imageObject.WatermarkTextFontSize, "WatermarkTextFontSize");
        }
        /// <summary>
        /// Each item's fifth-column text becomes a File element's Src. When SaveFilesToProject is
        /// off, the Files element is still written but stays empty.
        /// </summary>
        private void WriteProjectFiles(XmlTextWriter xmlWriter)
        {
            if (AppSettings.Default.SaveFilesToProject)
            {
                foreach (ListViewItem lvi in listSource.Items)
                {
                    xmlWriter.WriteStartElement("File");
                    xmlWriter.WriteStartAttribute("Src");
                    xmlWriter.WriteString(lvi.SubItems[4].Text);
                    xmlWriter.WriteEndAttribute();
                    xmlWriter.WriteEndElement();
                }
            }
        }
        /// <summary>
        /// Writes one PropertyItem with ID, Name, Value and ValueType attributes. Types are matched
        /// by exact runtime type, so a null prop throws at the first GetType call, and a type with
        /// no branch writes empty Value and ValueType strings.
        /// </summary>
        private void writeXMLPropertyItem(XmlTextWriter xmlWriter, int id, object prop, string propName)
        {
            string valueType = "";
            string valueVal = "";

            string newID = "";
            // IDs below 10 get a leading zero: 7 becomes "07", 12 stays "12" and 340 stays "340".
            // On load, int.Parse turns "07" back into 7.
            if (id < 10)
            { newID = "0" + id; }
            else
            { newID = "" + id; }

            if (prop.GetType() == typeof(YesNo))
            {
                valueType = "YesNo";
                // Enums are stored as their underlying integer; for example, a member with value 1
                // is written as "1".
                valueVal = "" + ((int)((YesNo)prop));
            }
            else if (prop.GetType() == typeof(string))
            {
                valueType = "String";
                // A string property is written unchanged, and the writer escapes it as attribute
                // text.
                valueVal = ((string)prop);
            }
            else if (prop.GetType() == typeof(int))
            {
                valueType = "Integer";
                valueVal = "" + ((int)prop);
            }
            else if (prop.GetType() == typeof(ImageEffect))
            {
                valueType = "ImageEffect";
                valueVal = "" + ((int)((ImageEffect)prop));
            }
            else if (prop.GetType() == typeof(float))
            {
                valueType = "Float";
                // Written in the invariant culture, so the file reads back the same on any locale.
                valueVal = ((float)prop).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            else if (prop.GetType() == typeof(SepiaTone))
            {
                valueType = "SepiaTone";
                valueVal = "" + ((int)((SepiaTone)prop));
            }
            else if (prop.GetType() == typeof(ImageBorderStyles))
            {
                valueType = "ImageBorderStyles";
                valueVal = "" + ((int)((ImageBorderStyles)prop));
            }
            else if (prop.GetType() == typeof(ImageBorderColors))
            {
                valueType = "ImageBorderColors";
                valueVal = "" + ((int)((ImageBorderColors)prop));
            }
            else if (prop.GetType() == typeof(byte))
            {
                valueType = "Byte";
                valueVal = ((byte)prop).ToString();
            }
            else if (prop.GetType() == typeof(EdgeDetectionType))
            {
                valueType = "EdgeDetectionType";
                valueVal = "" + ((int)((EdgeDetectionType)prop));
            }
            else if (prop.GetType() == typeof(Font))
            {
                valueType = "Font";
                // Only the font's family name is stored, so its size and style are not saved.
                valueVal = "" + ((Font)prop).Name;
            }
            else if (prop.GetType() == typeof(DistanceFromEdge))
            {
                valueType = "DistanceFromEdge";
                valueVal = "" + ((int)((DistanceFromEdge)prop));
            }
            else if (prop.GetType() == typeof(TopCenterBottom))
            {
                valueType = "TopCenterBottom";
                valueVal = "" + ((int)((TopCenterBottom)prop));
            }
            else if (prop.GetType() == typeof(LeftCenterRight))
            {
                valueType = "LeftCenterRight";
                valueVal = "" + ((int)((LeftCenterRight)prop));
            }
            else if (prop.GetType() == typeof(WatermarkImageSizeMode))
            {
                valueType = "WatermarkImageSizeMode";
                valueVal = "" + ((int)((WatermarkImageSizeMode)prop));
            }
            else if (prop.GetType() == typeof(RotateImage))
            {
                // The type label here is "ArrangeRotate", not the enum's name. FindDest never
                // reads the label, so only the number matters on load.
                valueType = "ArrangeRotate";
                valueVal = "" + ((int)((RotateImage)prop));
            }
            else if (prop.GetType() == typeof(ResizeBy))
            {
                valueType = "ResizeBy";
                valueVal = "" + ((int)((ResizeBy)prop));
            }
            else if (prop.GetType() == typeof(Quality))
            {
                valueType = "Quality";
                valueVal = "" + ((int)((Quality)prop));
            }
            else if (prop.GetType() == typeof(ImageCompression))
            {
                valueType = "ImageCompression";
                valueVal = "" + ((int)((ImageCompression)prop));
            }
            else if (prop.GetType() == typeof(DestImageCodec))
            {
                valueType = "DestImageCodec";
                valueVal = "" + ((int)((DestImageCodec)prop));
            }
            else if (prop.GetType() == typeof(SourceImageCodec))
            {
                valueType = "SourceImageCodec";
                valueVal = "" + ((int)((SourceImageCodec)prop));
            }
            else if (prop.GetType() == typeof(BeforeAfter))
            {
                valueType = "BeforeAfter";
                valueVal = "" + ((int)((BeforeAfter)prop));
            }
            else if (prop.GetType() == typeof(WatermarkStyle))
            {
                valueType = "WatermarkStyle";
                valueVal = "" + ((int)((WatermarkStyle)prop));
            }
            else if (prop.GetType() == typeof(WatermarkFontSize))
            {
                valueType = "WatermarkFontSize";
                valueVal = "" + ((int)((WatermarkFontSize)prop));
            }

            // The element layout is the same for every type; only the Value and ValueType strings
            // differ.
            xmlWriter.WriteStartElement("PropertyItem");
            xmlWriter.WriteStartAttribute("ID");
            xmlWriter.WriteString(newID);
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteStartAttribute("Name");
            xmlWriter.WriteString(propName);
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteStartAttribute("Value");
            xmlWriter.WriteString(valueVal);
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteStartAttribute("ValueType");
            xmlWriter.WriteString(valueType);
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Asks for a project file and opens it only if its extension, lower-cased and with the
        /// leading dot that FileInfo.Extension keeps, equals an entry in miaformats. A file with
        /// any other extension is ignored without a message.
        /// </summary>
        private void OpenProjectFile()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = FILTER_ProjectfileTYPES;
            DialogResult dr = ofd.ShowDialog();

            if (dr == DialogResult.OK)
            {
                FileInfo fi = new FileInfo(ofd.FileName);

                foreach (string s in miaformats)
                {
                    if (fi.Extension.ToLower() == s)
                    {
                        this.OpenProjectFile(fi.FullName);
                        // After a load, CheckAndSetOptions runs once more, on top of the calls
                        // made inside the loader.
                        CheckAndSetOptions();
                        // The loop stops at the first match, so the file is loaded once even if
                        // miaformats lists the extension twice.
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Loads a project by resetting the form, reading the whole file into a string, and then
        /// applying details, options, paths, files and properties in that order. The file is read
        /// before the try, so a missing or unreadable file throws out of this method instead of
        /// reaching the message box.
        /// </summary>
        private void OpenProjectFile(string filename)
        {
            ResetToNormal();

            TextReader reader = new StreamReader(filename);
            string text = reader.ReadToEnd();
            reader.Close();
            XmlDocument xDoc = new XmlDocument();
            // With a null resolver, LoadXml does not fetch any external DTD or entity the file
            // refers to.
            xDoc.XmlResolver = null;

            // Malformed XML or a missing attribute throws here. The message box then shows it, and
            // every node after it is skipped, including all property items if the failure comes
            // earlier.
            try
            {
                xDoc.LoadXml(text);
                // These paths mirror the element names SaveProject writes. An absent section gives
                // an empty list, so a files-only or properties-only file loads just the parts it
                // has.
                XmlNodeList texts = xDoc.SelectNodes("MIAProject/ProjectDetails/Description");
                XmlNodeList options = xDoc.SelectNodes("MIAProject/ApplicationOptions/Option");
                XmlNodeList files = xDoc.SelectNodes("MIAProject/Files/File");
                XmlNodeList paths = xDoc.SelectNodes("MIAProject/ProjectPaths/Path");
                XmlNodeList properties = xDoc.SelectNodes("MIAProject/Properties/PropertyItem");

                foreach (XmlNode xNodeDetail in texts)
                {
                    // A Description without an ID attribute throws here. Any ID other than
                    // "Project" fills the second box.
                    if (xNodeDetail.Attributes["ID"].InnerText == "Project")
                    {
                        txtProjectDetails.Text = xNodeDetail.InnerText;
                    }
                    else
                    {
                        txtProjectDetails2.Text = xNodeDetail.InnerText;
                    }
                }
                foreach (XmlNode xNodeOption in options)
                {
                    // An Option without the UseProjectPaths attribute throws here and ends the
                    // load.
                    string useProjectPaths = xNodeOption.Attributes["UseProjectPaths"].InnerText;

                    bool v = false;
                    // If TryParse cannot read the text, v stays false and project paths are turned
                    // off.
                    bool.TryParse(useProjectPaths, out v);
                    this.UseProjectPaths(v);
                }
                string sourcePath = "";
                string destPath = "";
                // Any Type other than "Source" counts as the destination, and with repeated
                // entries the last one wins. Paths missing from the file leave empty strings,
                // which still overwrite the saved settings below.
                foreach (XmlNode xNodePath in paths)
                {
                    string type = xNodePath.Attributes["Type"].InnerText;
                    string src = xNodePath.Attributes["Src"].InnerText;

                    if (type == "Source")
                    {
                        sourcePath = src;
                    }
                    else
                    {
                        destPath = src;
                    }
                }
                AppSettings.Default.LastDestination = destPath;
                AppSettings.Default.LastSource = sourcePath;
                this.ps.Destination = destPath;
                this.ps.Source = sourcePath;
                // Settings are saved before the files are added, so the loaded paths persist even
                // if a later node throws.
                AppSettings.Default.Save();
                CheckAndSetOptions();
                
                LinkedList<string> theFilesItems = new LinkedList<string>();
                foreach (XmlNode xNodeOption in files)
                {
                    string src = xNodeOption.Attributes["Src"].InnerText;

                    // AddFirst puts each file ahead of the one before it, so the batch receives
                    // the files in reverse of their order in the project file.
                    theFilesItems.AddFirst(src);
                }
                addMultipleFilesToBatch(theFilesItems);
                foreach (XmlNode xNodeOption in properties)
                {
                    // A non-numeric ID throws and ends the loop, leaving the later properties
                    // unset.
                    int iID = int.Parse(xNodeOption.Attributes["ID"].InnerText);
                    string value = xNodeOption.Attributes["Value"].InnerText;
                    string valueType = xNodeOption.Attributes["ValueType"].InnerText;
                    // valueType is passed along, but FindDest never branches on it.
                    this.FindDest(iID, value, valueType);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // This runs whether or not loading threw, so the options reflect whatever part of the
            // file was applied.
            CheckAndSetOptions();
        }
        /// <summary>
        /// The flag is stored and the settings are saved at once, so it persists beyond the current
        /// session.
        /// </summary>
        private void UseProjectPaths(bool b)
        {
            AppSettings.Default.UseProjectPaths = b;
            AppSettings.Default.Save();
        }
        /// <summary>
        /// Sets the single imageObject property tied to nodeID, parsing value with the
        /// ImageObjectReader helper for that property's type. An ID with no case changes nothing,
        /// but the property grid is still refreshed, once per property item during a load.
        /// </summary>
        private void FindDest(int nodeID, string value, string valueType)
        {
            switch (nodeID)
            {
                case 0:
                    // YesNo values were written as their integer, so they are read back through an
                    // integer-to-YesNo helper.
                    imageObject.Brighten = ImageObjectReader.readIntegerToYesNo(value);
                    break;
                case 1:
                    imageObject.BrightenValue = ImageObjectReader.readBrightenValue(value);
                    break;
                case 2:
                    imageObject.ContrastAdjustment = ImageObjectReader.readIntegerToYesNo(value);
                    break;
                case 3:
                    imageObject.ContrastValue = ImageObjectReader.readFloatValue(value);
                    break;
                case 4:
                    imageObject.GammaAdjustment = ImageObjectReader.readIntegerToYesNo(value);
                    break;
                case 5:
                    imageObject.GammaValue = ImageObjectReader.readFloatValue(value);
                    break;
                case 6:
                    imageObject.EdgeDetectionEnabled = ImageObjectReader.readIntegerToYesNo(value);
                    break;
                case 7:
                    imageObject.EdgeDetectionType = ImageObjectReader.readIntegerToEdgeDetectionType(value);
                    break;
                case 8:
                    imageObject.EdgeDetectionValue = ImageObjectReader.readByteValue(value);
                    break;
                case 9:
                    imageObject.BorderColor = ImageObjectReader.readIntegerToBorderColor(value);
                    break;
                case 10:
                    imageObject.BorderStyle = ImageObjectReader.readIntegerToBorderStyle(value);
                    break;
                case 11:
                    imageObject.Effect = ImageObjectReader.readIntegerToEffect(value);
                    break;
                case 12:
                    imageObject.SepiaTone = ImageObjectReader.readIntegerToSepiaTone(value);
                    break;
                case 13:
                    imageObject.ImageTypeSource = ImageObjectReader.readIntegerToImageTypeSource(value);
                    break;
                case 14:
                    imageObject.ImageTypeResult = ImageObjectReader.readIntegerToImageTypeResult(value);
                    break;
                case 15:
                    imageObject.ImageCompression = ImageObjectReader.readIntegerToImageCompression(value);
                    break;
                case 16:
                    imageObject.ImageQuality = ImageObjectReader.readIntegerToImageQuality(value);
                    break;
                case 17:
                    imageObject.Height = ImageObjectReader.readInteger(value);
                    break;
                case 18:
                    imageObject.Width = ImageObjectReader.readInteger(value);
                    break;
                case 19:
                    imageObject.ApplyBorderBeforeAfterWatermark = ImageObjectReader.readIntegerToBeforeAfter(value);
                    break;
                case 20:
                    imageObject.ResizePercentage = ImageObjectReader.readInteger(value);
                    break;
                case 21:
                    imageObject.ResizeAndKeepAspectRatio = ImageObjectReader.readIntegerToYesNo(value);
                    break;
                case 22:
                    imageObject.ResizeBy = ImageObjectReader.readIntegerToResizeBy(value);
                    break;
                case 23:
                    imageObject.Resize = ImageObjectReader.readIntegerToYesNo(value);
                    break;
                case 24:
                    imageObject.ArrangeRotate = ImageObjectReader.readIntegerToArrangeRotate(value);
                    break;
                case 25:
                    imageObject.AddWatermarkImage = ImageObjectReader.readIntegerToYesNo(value);
                    break;
                case 26:
                    // The watermark image here and the watermark text in case 33 are stored as raw
                    // strings with no parsing.
                    imageObject.WatermarkImage = value;
                    break;
                case 27:
                    imageObject.WatermarkImageTransparent = ImageObjectReader.readIntegerToYesNo(value);
                    break;
                case 28:
                    imageObject.WatermarkImageSize = ImageObjectReader.readIntegerToWatermarkImageSize(value);
                    break;
                case 29:
                    imageObject.WatermarkImageXPos = ImageObjectReader.readIntegerToLeftCenterRight(value);
                    break;
                case 30:
                    imageObject.WatermarkImageYPos = ImageObjectReader.readIntegerToTopCenterBottom(value);
                    break;
                case 31:
                    imageObject.WatermarkImageSubtle = ImageObjectReader.readIntegerToYesNo(value);
                    break;
                case 32:
                    imageObject.AddWatermarkText = ImageObjectReader.readIntegerToYesNo(value);
                    break;
                case 33:
                    imageObject.WatermarkText = value;
                    break;
                case 34:
                    imageObject.WatermarkTextAngleEnabled = ImageObjectReader.readIntegerToYesNo(value);
                    break;
                case 340:
                    imageObject.WatermarkTextAngleX1Y2 = ImageObjectReader.readIntegerToYesNo(value);
                    break;
                case 35:
                    imageObject.WatermarkTextFloodFilled = ImageObjectReader.readIntegerToYesNo(value);
                    break;
                case 36:
                    imageObject.WatermarkTextFloodFilledOffset = ImageObjectReader.readIntegerToYesNo(value);
                    break;
                case 37:
                    imageObject.WatermarkTextFont = ImageObjectReader.readFontName(value);
                    break;
                case 38:
                    // The integer is cast straight to the enum, so a number with no named member
                    // still becomes a WatermarkStyle value; case 44 works the same way.
                    imageObject.WatermarkTextStyle = (WatermarkStyle)ImageObjectReader.readInteger(value);
                    break;
                case 39:
                    imageObject.WatermarkTextSubtle = ImageObjectReader.readIntegerToYesNo(value);
                    break;
                case 40:
                    imageObject.WatermarkTextCapitalize = ImageObjectReader.readIntegerToYesNo(value);
                    break;
                case 41:
                    imageObject.WatermarkTextTransparent = ImageObjectReader.readIntegerToYesNo(value);
                    break;
                case 42:
                    imageObject.WatermarkTextCentered = ImageObjectReader.readIntegerToYesNo(value);
                    break;
                case 43:
                    imageObject.WatermarkTextFromEdge = ImageObjectReader.readIntegerToFromEdge(value);
                    break;
                case 44:
                    imageObject.WatermarkTextFontSize = (WatermarkFontSize)ImageObjectReader.readInteger(value);
                    break;
            }
            // Clearing SelectedObject before setting it again makes the grid bind to imageObject
            // afresh and show the new values.
            propertyGrid.SelectedObject = null;
            propertyGrid.SelectedObject = imageObject;
            // The grid is then asked to copy the advanced values into its simple view.
            propertyGrid.readAllAdvancedIntoSimpleUI();
        }

        /// <summary>
        /// Saves the image shown in picOR to a chosen path after applying the current settings.
        /// With no image, it shows a message and returns without opening a dialog.
        /// </summary>
        private void SaveImageAs()
        {
            if (picOR.Image == null)
            {
                MessageBox.Show("No Image to save....");
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog();
            DialogResult dr = sfd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // The displayed image is cloned and copied into a new Bitmap, so the transform
                // works on a separate bitmap and picOR's image is not touched. The clone is
                // disposed as soon as the copy exists.
                Image copy = (Image)picOR.Image.Clone();
                Bitmap bmp = new Bitmap(copy);
                copy.Dispose();
                // The transformer is built with imageObject, the chosen path, the Final executer
                // and the form's mode.
                ImageTransformer imt = new ImageTransformer(imageObject, bmp, "", sfd.FileName, ProcessImageExecuter.Final, mode);
                // The image Transform returns is not used and is disposed straight away.
                imt.Transform(bmp, sfd.FileName, ProcessImageExecuter.Final).Dispose();
                bmp.Dispose();
            }
        }
        #endregion

        #region event
        private void menuFileOpenProject_Click(object sender, EventArgs e)
        {
            this.OpenProjectFile();
        }
        private void imageEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImageEditor imgFrmWindow = new ImageEditor();
            imgFrmWindow.Show();
        }
        private void saveToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The project filter index is preselected, but SaveProject still follows whatever index
        /// the user ends on.
        /// </summary>
        private void projectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Save(true, true, FILTER_ProjectfileTYPES, FILTER_PROJECT_INDEX);
        }
        private void savePropertiesOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Filter 2 is preselected, which SaveProject maps to properties only.
            this.Save(true, false, FILTER_ProjectfileTYPES, 2);
        }
        private void saveProjectFilesOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Filter 1 is preselected, which SaveProject maps to paths and files only.
            this.Save(false, true, FILTER_ProjectfileTYPES, 1);
        }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void toolbarPrint_Click(object sender, EventArgs e)
        {
            this.Print();
        }
        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.PrintPreview();
        }
        private void printerSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.PrintSettings();
        }

        private void menuViewPreviewPane_Click(object sender, EventArgs e)
        {
            this.togglePreview();
        }
        private void menuViewToolbar_Click(object sender, EventArgs e)
        {
            // Each click flips the toolbar's visibility.
            toolStrip1.Visible = !toolStrip1.Visible;
        }
        private void menuViewViewIcons_Click(object sender, EventArgs e)
        {
            this.viewIconView();
        }
        private void menuViewViewDetails_Click(object sender, EventArgs e)
        {
            this.viewDetailsView();
        }
        private void menuViewPropertiesWindow_Click(object sender, EventArgs e)
        {
            this.toggleProperties();
        }
        private void menuViewResultsPane_Click(object sender, EventArgs e)
        {
            this.toggleResultsPane();
        }
        #endregion
    }
}
