using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using SliQUtilities;

namespace DalnoTra
{
	/// <summary>
	/// This class contains the product data.
	/// </summary>
	public class ProductDataList : IDisposable
	{

		public enum T_UPDATE_STATUS
		{
			Ok,
			ItemCodeWithSameNameExistsAlready
		}

		private SortedList mProductList;
		private SortedDictionary< String, ProductData >	mProductListByUniqueID;

		public ProductDataList()
		{
			mProductList = new SortedList(100);
			mProductListByUniqueID = new SortedDictionary<string, ProductData> ();
		}//public ProductDataList()

		public String UniqueProductID()
		{
			String NewId;
			Guid guidNewId = Guid.NewGuid();

			// Loops until the GUID string is not yet used as a unique ID in this list.
			do
			{
				NewId = guidNewId.ToString();

				if (!mProductListByUniqueID.ContainsKey(NewId))
				{
					break;
				}
				
				guidNewId = Guid.NewGuid();
			} while (true);
			
			return NewId;
		}//public String UniqueProductID()

		public ProductData ProductWithID( String GUID )
		{
			ProductData TaperData;

			if (mProductListByUniqueID.TryGetValue (GUID, out TaperData) )
				return TaperData;

			return null;
		}

		public bool LoadFromData(CSimpleXmlElement Element,
								 bool CreateNewUniqueID )
		{
			List<CSimpleXmlElement> ProductDataNodeList;

			ProductDataNodeList = Element.GetSimpleXmlElements("ItemCode");

			if (ProductDataNodeList != null)
			{
				foreach (CSimpleXmlElement XmlNode in ProductDataNodeList)
				{
					ProductData NewProductData;

					NewProductData = new ProductData();
					NewProductData.LoadFromData(XmlNode);

					// The new ID is set before AddProduct, so products loaded with an ID already
					// in the list are added under a fresh ID instead of being refused.
					if (CreateNewUniqueID)
						NewProductData.SetUniqueID(UniqueProductID());
					
					// Products with an empty item code are skipped rather than stored under an
					// empty key.
					if ( NewProductData.ItemCode == "")
						continue;

					AddProduct(NewProductData);
				}//foreach (CSimpleXmlElement XmlNode in ProductDataNodeList)
			}//if (ProductDataNodeList!=null)

			return true;
		}//public bool LoadFromData(CSimpleXmlElement Element, bool CreateNewUniqueID)


		/// <summary>
		/// Replaces the whole catalogue; the given products are stored as they are, and any that
		/// clash with one added earlier are dropped without notice.
		/// </summary>
		public bool LoadFromData(List<ProductData> DataList )
		{
			mProductList.Clear();
			mProductListByUniqueID.Clear();

			if (DataList != null)
			{
				foreach (ProductData TempData in DataList)
				{
					if (TempData.ItemCode == "")
						continue;

					AddProduct(TempData);
				}//foreach(ProductData TempData in DataList)
			}//if (DataList!=null)

			return true;
		}

		public bool AddToData(CSimpleXmlElement Element )
		{
			CSimpleXmlElement ProductListNode;
			IEnumerator ProductEnumerator;
			ProductData TempProductData;
			CSimpleXmlElement ProductNode;
			
			ProductListNode	= Element;

			// The format marker is written before the products, which are written in sorted
			// item-code order.
			ProductListNode.AddChildElement("Format", "1");

			ProductEnumerator	= mProductList.Values.GetEnumerator();
			while( ProductEnumerator.MoveNext() )
			{
				TempProductData = (ProductData)ProductEnumerator.Current;
				ProductNode = ProductListNode.AddChildElement( "ItemCode" );
				TempProductData.AddToData(ProductNode);
			}//while( ProductEnumerator.MoveNext() )
			return true;
		}//public bool AddToData(CSimpleXmlElement Element )

		/// <summary>
		/// The number of products in the list.
		/// </summary>
		public int NumberOfProducts
		{
			get
			{
				return mProductList.Count;
			}//get
		}//public int NumberOfProducts{get}

		// The names the XML catalog import and export (DalnoTraForm.ExportImport) use.
		public int Count => NumberOfProducts;
		public ProductData this[int Index] => ProductAtIndex(Index);
		public bool SaveToXml(CSimpleXmlElement Element) => AddToData(Element);
		public bool LoadFromXml(CSimpleXmlElement Element, bool CreateNewUniqueID) => LoadFromData(Element, CreateNewUniqueID);
		public T_UPDATE_STATUS Add(ProductData Data) => AddProduct(Data);
		public int GetNextNewID() => mProductListByUniqueID.Values.Select(Data => Data.ID).DefaultIfEmpty(0).Max() + 1;

		/// <summary>
		/// Walks the products, as ProductNameClash does, since a product renamed on the Products
		/// page keeps the key of the code it was added with.
		/// </summary>
		public ProductData GetProductByItemCode(String ItemCode)
		{
			foreach (ProductData TempProduct in mProductList.Values)
			{
				if (TempProduct.ItemCode.ToUpper().Equals(ItemCode.ToUpper()))
					return TempProduct;
			}
			return null;
		}

		/// <summary>
		/// Determines if a particular product name exists.
		/// </summary>
		/// <param name="Name"></param>
		/// <returns></returns>
		public bool ProductExists(String Name)
		{
			// Name must not be null, since ToUpper is called on it.
			string UpperName = Name.ToUpper();
			
			return mProductList.Contains(UpperName);
		}//public bool ProductExists( String Name )



		public T_UPDATE_STATUS AddProduct( ProductData Data )
		{	
			string	UpperName;

			// A product is refused if either its unique ID or its upper-cased item code is already
			// present; both maps are only written when both checks pass, keeping them in step.
			if ( mProductListByUniqueID.ContainsKey( Data.UniqueID ) )
			{
				return T_UPDATE_STATUS.ItemCodeWithSameNameExistsAlready;
			}
			else
			{
				UpperName = Data.ItemCode.ToUpper();
				if ( mProductList.Contains(UpperName) )
				{
					return T_UPDATE_STATUS.ItemCodeWithSameNameExistsAlready;
				}
				else
				{
					// The key is the upper-cased item code, so codes differing only in case clash,
					// and positions follow sorted key order.
					mProductList.Add(UpperName, Data);
				}//if ( mProductList.Contains(UpperName) )
			}//if ( mProductListByUniqueID.ContainsKey( Data.UniqueID ) )



			mProductListByUniqueID.Add( Data.UniqueID, Data );
			return T_UPDATE_STATUS.Ok;
		}//public T_UPDATE_STATUS AddProduct(ProductData Data)

		public ProductData ProductAtIndex( int Index )
		{
			try
			{
				// An index outside 0 to NumberOfProducts minus 1 makes GetByIndex throw, which is
				// turned into null.
				return (ProductData) mProductList.GetByIndex(Index);
			}
			catch (Exception )
			{
				return null;
			}//try
		}//public ProductData	ProductAtIndex( int Index )

		/// <summary>
		/// Deletes the product and returns the product that followed it, or null.
		/// </summary>
		public ProductData Delete( ProductData Product )
		{
			ProductData ReturnValue=null;
			int CurrentIndex;
			int DeleteIndex;
			bool Deleting;
			ProductData ProductAtIndex;
			IEnumerator ProductEnumerator;

			CurrentIndex = 0;
			DeleteIndex = -1;
			Deleting = false;
			
			ProductEnumerator	= mProductList.Values.GetEnumerator();
			while( ProductEnumerator.MoveNext() )
			{
				ProductAtIndex	= (ProductData)ProductEnumerator.Current;
				if (Deleting)
				{
					ReturnValue = ProductAtIndex;
					break;
				}//if (Deleting)
				// Matches by reference, not by item code, so an equal copy of a listed product is
				// not found and nothing is removed.
				if (ProductAtIndex == Product)
				{
					Deleting = true;
					DeleteIndex = CurrentIndex;
				}//if (ProductAtIndex==Product)
				CurrentIndex++;
			}//while( ProductEnumerator.MoveNext() )
			if (DeleteIndex != -1)
			{
				// RemoveAt takes the position found during the scan, which is valid because the
				// list is not changed until the loop ends.
				mProductList.RemoveAt(DeleteIndex);
				mProductListByUniqueID.Remove( Product.UniqueID );
			}//if (DeleteIndex != -1)
			return ReturnValue;
		}//public ProductData Delete( ProductData Product )

		public bool ProductNameClash(ProductData	Product, 
									 String			Name)
		{
			string UpperName;
			bool Clash;
			ProductData TempProduct;
			IEnumerator ProductEnumerator;

			Clash = false;

			UpperName = Name.ToUpper();

			ProductEnumerator = mProductList.Values.GetEnumerator();
			while( ProductEnumerator.MoveNext() )
			{
				TempProduct = (ProductData)ProductEnumerator.Current;
				// Walks every product instead of looking up the key, so the product being renamed
				// can be told apart from another holding the same code.
				if ( TempProduct.ItemCode.ToUpper().Equals( UpperName ) )
				{
					if (TempProduct != Product)
					{
						Clash = true;
						break;
					}//if (TempProduct != Product )
				}//if ( TempProduct.ItemCode.ToUpper().Equals( UpperName ) )
			}//while( ProductEnumerator.MoveNext() )
			return Clash;
		}//public bool ProductNameClash( ProductData Product, String Name )
		
		/// <summary>
		/// Returns the product with the given item code.
		/// </summary>
		/// <param name="Product">the item code of the product</param>
		/// <returns>null if none, otherwise the matching product</returns>
		public ProductData ProductRecord( String Product)
		{
			string UpperName;
			int		TaperIndex;

			UpperName = Product.ToUpper();

			if (mProductList.Contains(UpperName))
			{
				TaperIndex = mProductList.IndexOfKey(UpperName);
				return((ProductData)mProductList.GetByIndex(TaperIndex));
			}
			else
			{
				return null;
			}//if (mProductList.Contains(UpperName))
		}//public ProductData ProductRecord( String Product)


		public void Dispose()
		{
			mProductList.Clear();
			mProductListByUniqueID.Clear();
		}
	}
}
