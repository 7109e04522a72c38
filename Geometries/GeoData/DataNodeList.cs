/*
 * Typed list of DataNode built on CollectionBase; the indexer casts the stored item, and Add
 * returns the index of the new item.
 */
using System;
using System.Collections;

namespace FlowSim.Geometries.GeoData
{
	/// <summary>
	/// Summary description for DataNodeList.
	/// </summary>
	[Serializable]
	public class DataNodeList : CollectionBase
	{
		public DataNodeList() {
		}

		public DataNode this[int index] {
			get {return (DataNode)InnerList[index];}
		}
		
		public int Add(DataNode dataNode) {
			return InnerList.Add(dataNode);
		}
	}
}
