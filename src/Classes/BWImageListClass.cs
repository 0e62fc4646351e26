/*
 * Wraps a ListView's rows as an array of MemImage objects built from each row's fifth column, kept
 * with the given ImageProperties and ProcessImageExecuter.
 */
using System.Windows.Forms;

namespace MIA.Classes
{
    public class BWImageListClass
    {
        private MemImage[] images;
        private ImageProperties prop;
        private ProcessImageExecuter ex;
        public BWImageListClass(ImageProperties nio, ListView listsource,ProcessImageExecuter e)
        {
            ex = e;
            prop = nio;
            int a = 0;
            // The array has one slot per row in list order, so an empty list gives an empty array;
            // each row must have at least five subitems.
            images = new MemImage[listsource.Items.Count];
            MemImage mimage;
            foreach (ListViewItem items in listsource.Items)
            {
                mimage = new MemImage(items.SubItems[4].Text);
                images[a] = mimage;
                a++;
            }
        }

        public MemImage[] getImages()
        {
            return images;
        }

        public void AddImage(string pathe,string height)
        {
        }

        public ImageProperties getProperties()
        {
            return prop;
        }

        public ProcessImageExecuter Executer
        {
            get
            {
                return ex;
            }
        }
    }
}
