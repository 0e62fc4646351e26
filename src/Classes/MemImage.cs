/*
 * Holds everything known about one image file as plain mutable state: source and destination
 * paths, name parts, extension, current and previous dimensions and aspect ratio as strings, plus
 * the full image and a thumbnail. Every property is a direct get/set over its field with no
 * validation or conversion, so callers must keep the values consistent with each other. The
 * dimension strings are never checked against the loaded Image.
 */
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace MIA.Classes
{
	public class MemImage {

		private string destPath, sourcePath, nameOnly, height, width;
		private string aspectRatio, nameOnlyNoExt;
		private string oldHeight, oldWidth, fileExtention;
		private Image image, thumbImage;

		/// <summary>
		/// Reads the file into memory first, so the file handle is not held open while the image
		/// is in use; the image keeps reading from that memory stream, which stays open with it.
		/// </summary>
		public static Image LoadFromFileNoLock(string filename) {
			MemoryStream ms = new MemoryStream(File.ReadAllBytes(filename));
			return Image.FromStream(ms);
		}

		public MemImage(string source) {
			sourcePath = source;
			// Output defaults to the source's own folder, e.g. C:\pics\a.jpg gives C:\pics.
			Destination = Path.GetDirectoryName(source);
		}

		/// <summary>
		/// This constructor leaves Destination null, so callers must set it before using it.
		/// </summary>
		public MemImage(Image image, string source) {
			sourcePath = source;
			this.image = image;
		}

		public string Destination {
			get {
				return destPath;
			}
			set {
				destPath = value;
			}
		}

		public string AspectRatio {
			get {
				return aspectRatio;
			}
			set {
				aspectRatio = value;
			}
		}

		public string Height {
			get {
				return height;
			}
			set {
				height = value;
			}
		}

		public string Width {
			get {
				return width;
			}
			set {
				width = value;
			}
		}

		public string OldHeight {
			get {
				return oldHeight;
			}
			set {
				oldHeight = value;
			}
		}

		public string OldWidth {
			get {
				return oldWidth;
			}
			set {
				oldWidth = value;
			}
		}

		public string Source {
			get {
				return sourcePath;
			}
			set {
				sourcePath = value;
			}
		}

		public string NameOnly {
			get {
				return nameOnly;
			}
			set {
				nameOnly = value;
			}
		}

		public string NameOnlyNoExt {
			get {
				return nameOnlyNoExt;
			}
			set {
				nameOnlyNoExt = value;
			}
		}

		public string FileExtention {
			get {
				return fileExtention;
			}
			set {
				fileExtention = value;
			}
		}

		public Image ThumbImage {
			get {
				return thumbImage;
			}
			set {
				thumbImage = value;
			}
		}

		public Image Image {
			get {
				return image;
			}
			set {
				image = value;
			}
		}
	}
}
