using System.Data;
using System.Drawing;
using System.IO;
using ElneZo;

namespace DalnoTra
{
	/// <summary>
	/// The company logo, kept as the image file's bytes in the first row of the Logos table.
	/// </summary>
	public class LogosData : InterfaceData
	{
		private byte[] mImage;

		public LogosData()
		{
			ID = -1;
			LogoName = "";
		}

		/// <summary>Reads the image file; a file that is not an image throws.</summary>
		public LogosData(string FileName) : this()
		{
			mImage = File.ReadAllBytes(FileName);
			Image.FromStream(new MemoryStream(mImage)).Dispose();
		}

		public int ID { get; set; }

		public string LogoName { get; set; }

		public Image TheImage
		{
			get { return mImage == null ? null : Image.FromStream(new MemoryStream(mImage)); }
		}

		public bool GetFromRow(DataRow Row)
		{
			ID = DataGetterSetters.GetInt32("ID", Row);
			LogoName = DataGetterSetters.GetString("LogoName", Row);
			mImage = Row["Logo"] as byte[];
			return true;
		}

		public bool AddToRow(DataRow Row)
		{
			Row["LogoName"] = LogoName;
			Row["Logo"] = mImage;
			return true;
		}

		public void SetID(int TheID)
		{
			ID = TheID;
		}

		public int GetID()
		{
			return ID;
		}
	}
}
