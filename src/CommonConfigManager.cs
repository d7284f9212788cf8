/*
 * Loads a common XML config once into a singleton and answers lookups from it: health-percent
 * ranges map to hurt effects, sound ids map to paths, and world grid cells map to blocks. Load
 * clears the random area list and the name caches, then sends each known child element to its
 * loader. World map lookups go from a world grid cell to a zone cell, then to a block cell, then
 * to a local grid cell. Player names are read lazily from the stored PlayerName element on the
 * first call after each Load.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security;
using UnityEngine;
using GalvaTra;

public class Region
{
	public float start;
	public float end;

	/// <summary>
	/// The range is half-open, so a value equal to end falls outside it.
	/// </summary>
	public bool In(float value)
	{
		return value >= start && value < end;
	}

	/// <summary>
	/// Expects "start-end", e.g. "0.2-0.8" gives start 0.2 and end 0.8; parts after the second are
	/// ignored.
	/// </summary>
	static public Region FromString(string str)
	{
		Region region = new Region();

		string[] strs = str.Split('-');
		region.start = float.Parse(strs[0], CultureInfo.InvariantCulture);
		region.end = float.Parse(strs[1], CultureInfo.InvariantCulture);

		return region;
	}
}

public class IRegion
{
	public float start;
	public float end;

	/// <summary>
	/// Integer bounds are stored as floats, e.g. from "0-30" In(29) is true and In(30) is false.
	/// </summary>
	public bool In(int value)
	{
		return value >= start && value < end;
	}

	static public IRegion FromString(string str)
	{
		IRegion region = new IRegion();

		string[] strs = str.Split('-');
		region.start = int.Parse(strs[0]);
		region.end = int.Parse(strs[1]);

		return region;
	}
}

public class BloodEffectData
{
	public IRegion bloodPercent;
	public Region alpha;

	public int step;
}

public class BullietEffectData
{
	public IRegion bloodPercent;
	public int maxBullietCount;
}

public class BattleTips
{
	public int id;                   //编号
	public string icon;              //icon路径
	public string text;              //文本内容
}

public class WorldMapData
{
	public class Grid
	{
		public int blockID;
		public Vector2 coord;
	}

	public class Zone
	{
		public int id;
		public List<int> Blocks = new List<int>();
	}
	
	public Vector2 GridCount = new Vector2();
	public Vector2 BlockCount = new Vector2();
	public Vector2 ZoneCount = new Vector2();
	public Vector2 WorldGridCount = new Vector2();		// = ZoneCount * BlockCount * GridCount

	
	public Dictionary<int, Zone> AllZones = new Dictionary<int, Zone>();
	public List<int> WorldZones = new List<int>();

	/// <summary>
	/// Finds the row-major index of the cell of size GridCount that holds the point, then leaves
	/// the coordinates local to that cell. Example: GridCount (10,10), rowCount 4, point (25,13)
	/// gives 2 + 1*4 = 6 and local (5,3). Zero sizes or negative coordinates return 0 and leave the
	/// coordinates as they were.
	/// </summary>
	private int TransformGridCood(ref int xWorldGrid, ref int yWorlGrid, Vector2 GridCount, float rowCount)
	{
		if (GridCount.x <= 0 || GridCount.y <= 0 || xWorldGrid < 0 || yWorlGrid < 0)
		{
			return 0;
		}

		int graidCoodIndex = (int)System.Math.Floor(xWorldGrid / GridCount.x) + (int)(System.Math.Floor(yWorlGrid / GridCount.y) * rowCount);

		xWorldGrid = xWorldGrid % (int)GridCount.x;
		yWorlGrid = yWorlGrid % (int)GridCount.y;

		return graidCoodIndex;
	}
    // 世界格子坐标 转换 Grid
	public Grid WorldGridCood_To_Grid(int xWorldGrid, int yWorlGrid)
	{
		Grid grid = new Grid();

		// The first step uses a whole zone (BlockCount*GridCount cells) as the cell and
		// ZoneCount.x zones per row. Example: GridCount (10,10), BlockCount (4,4), ZoneCount
		// (2,2), point (57,12) gives zone index 1 and local (17,12). The second step then gives
		// block index 1 + 1*4 = 5 and grid (7,2).
		int blockIndex = TransformGridCood(ref xWorldGrid, ref yWorlGrid, new Vector2(BlockCount.x * GridCount.x, BlockCount.y * GridCount.y), ZoneCount.x);
		// If a lookup fails, the Grid keeps its defaults: blockID 0 and coord (0,0).
		if (blockIndex < WorldZones.Count && AllZones.ContainsKey(WorldZones[blockIndex]))
		{
			Zone zone = AllZones[WorldZones[blockIndex]];
			 
			blockIndex = TransformGridCood(ref xWorldGrid, ref yWorlGrid, GridCount, BlockCount.x);
			if (blockIndex < zone.Blocks.Count)
			{
				grid.blockID = zone.Blocks[blockIndex];
				grid.coord.Set(xWorldGrid, yWorlGrid);
			}
		}

		return grid;
	}

	public Grid WorldGridCood_To_Grid(Vector2 worldGrid)
	{
		return WorldGridCood_To_Grid((int)worldGrid.x, (int)worldGrid.y);
	}

	/// <summary>
	/// zoneID gets the position in WorldZones rather than the id stored there. blockID gets the
	/// position within a zone's Blocks list.
	/// </summary>
	public void WorldGridCood_To_BlockbIndex(Vector2 worldGrid, out int zoneID, out int blockID)
	{
		int xWorldGrid = (int)worldGrid.x;
		int yWorlGrid = (int)worldGrid.y;
		zoneID = TransformGridCood(ref xWorldGrid, ref yWorlGrid, new Vector2(BlockCount.x * GridCount.x, BlockCount.y * GridCount.y), ZoneCount.x);
		blockID = TransformGridCood(ref xWorldGrid, ref yWorlGrid, GridCount, BlockCount.x);		
	}

	public Grid WorldPosition_To_Grid(Vector3 worldPos)
	{	
		return WorldGridCood_To_Grid(WorldPosition_To_WorldGrid(worldPos));
	}

	public Vector3 WorldGrid_To_WorldPositionCenter(Vector2 worlGrid)
	{
		// Returns the cell centre on the XZ plane with y left at 0; the grid size's y component is
		// used along world z.
		return new Vector3(){x = worlGrid.x * ConstTable.WorldMap_GridSize.x + ConstTable.WorldMap_GridSize.x/2f, z = worlGrid.y * ConstTable.WorldMap_GridSize.y + ConstTable.WorldMap_GridSize.y/2f};
	}

	public Vector2 WorldPosition_To_WorldGrid(Vector3 worldPos)
	{
		// Floors the position into cells and clamps each axis to 0..WorldGridCount-1, so points
		// off the map snap to the edge cell.
		return new Vector2(){x = Mathf.Min(WorldGridCount.x - 1, Math.Max(0, Mathf.Floor(worldPos.x / ConstTable.WorldMap_GridSize.x))), y = Mathf.Min(WorldGridCount.y - 1, Math.Max(0, Mathf.Floor(worldPos.z / ConstTable.WorldMap_GridSize.y)))};
	}
}

public class SoundData
{
    public uint id;
    public string path;
    public int type;  // 0:2daudio ; 1:3daudio 非循环, 2:3daudio循环
}

public class CommonConfigManager : UnityAllSceneSingleton<CommonConfigManager>
{
	private string configPath = "Data/Config/CommonConfig.xml";

	public List<AreaType> RandomAreaTypes = new List<AreaType>();

	public WorldMapData worldMapData = new WorldMapData();
	public WorldMapData worldMapGuideData = new WorldMapData();
	/// <summary>
	/// Dictionary.Add throws on a duplicate id, so sound ids must be unique across the file.
	/// </summary>
	public Dictionary<uint, SoundData> SoundList = new Dictionary<uint, SoundData>();	//音源id对应的路径

	private List<BloodEffectData> _BloodEffectConfigList = new List<BloodEffectData>();
	private List<BullietEffectData> _BullietEffectConfigList = new List<BullietEffectData>();
	private List<string> _firstNames;
	private List<string> _secondNames;
	/// <summary>
	/// Kept raw so the names for the current language can be parsed on demand.
	/// </summary>
	private SecurityElement _playerNameElem;

	public void Load()
	{
		// Only the random areas and cached names are reset here; the effect lists, sounds and map
		// data keep what they hold.
		ClearConfig();

		byte[] data = ResourcesManager.Instance.GetFileData(configPath);
		SecurityElement root = MiniXmlParser.Instance.ParseXml(data);
		// An empty or childless root leaves the config empty; children with unknown tags are
		// skipped.
		if (root.Children == null || root.Children.Count == 0)
		{
			return;
		}

		for (int i = 0; i < root.Children.Count; ++i)
		{
			SecurityElement xmlElem = (SecurityElement)root.Children[i];
			string tag = xmlElem.Tag;

			if (tag == "RandomArea")
			{
				LoadRandomArea(xmlElem);
			}
			else if (tag == "HurtEffect")
			{
				LoadHurtEffect(xmlElem);
			}
			else if (tag == "WorldMap")
			{
				LoadWorldMapData(xmlElem, worldMapData);
			}
			else if (tag == "WorldMapGuide")
			{
				LoadWorldMapData(xmlElem, worldMapGuideData);
			}
            else if (tag == "SoundList")
            {
                LoadSoundData(xmlElem);
            }
			else if (tag == "PlayerName")
			{
				_playerNameElem = xmlElem;
			}
		}
	}

	private void ClearConfig()
	{
		RandomAreaTypes.Clear();
		ClearNames();
	}

	private void LoadHurtEffect(SecurityElement elem)
	{
		if (elem == null) return;

		// The two tests are separate, and children with any other tag are ignored. List order
		// matters because the lookups return the first matching range.
		for (int i = 0; i < elem.Children.Count; i++)
		{
			SecurityElement xmlElem = (SecurityElement)elem.Children[i];

			string tag = xmlElem.Tag;

			if (tag == "BloodEffect")
			{
				BloodEffectData bloodEffectData = new BloodEffectData();

				bloodEffectData.bloodPercent = IRegion.FromString(xmlElem.Attribute("bloodPercent"));
				bloodEffectData.alpha = Region.FromString(xmlElem.Attribute("alpha"));
				bloodEffectData.step = int.Parse(xmlElem.Attribute("step"));

				_BloodEffectConfigList.Add(bloodEffectData);
			}
            if (tag == "BullietEffect")
			{
				BullietEffectData bullietEffectData = new BullietEffectData();

				bullietEffectData.bloodPercent = IRegion.FromString(xmlElem.Attribute("bloodPercent"));
			    bullietEffectData.maxBullietCount = int.Parse(xmlElem.Attribute("maxBullietCount"));

				_BullietEffectConfigList.Add(bullietEffectData);
			}
		}
	}

	/// <summary>
	/// A linear scan returns the first entry whose range holds percent, or null when no range does.
	/// </summary>
	public BloodEffectData GetBloodEffectData(int percent)
	{
		BloodEffectData bloodEffectData;
		for (int i = 0; i < _BloodEffectConfigList.Count; i++)
		{
			bloodEffectData = _BloodEffectConfigList[i];

			if (bloodEffectData.bloodPercent.In(percent))
			{
				return bloodEffectData;
			}
		}

		return null;
	}

	public BullietEffectData GetBullietEffectData(int percent)
	{
		BullietEffectData bullietEffectData;
		for (int i = 0; i < _BullietEffectConfigList.Count; i++)
		{
			bullietEffectData = _BullietEffectConfigList[i];

			if (bullietEffectData.bloodPercent.In(percent))
			{
				return bullietEffectData;
			}
		}

		return null;
	}

	private void LoadSoundData(SecurityElement soundList)
    {
		if (soundList == null) return;
        for (int i = 0; i < soundList.Children.Count; i++)
        {
            SecurityElement xmlElem = (SecurityElement)soundList.Children[i];
            SoundData data = new SoundData();
            data.id = uint.Parse(xmlElem.Attribute("id"));
            data.path = xmlElem.Attribute("path");
            data.type = int.Parse(xmlElem.Attribute("type"));

            SoundList.Add(data.id, data);
        }
    }

	/// <summary>
	/// Returns the path only when the stored type equals the requested one (default 0). A missing
	/// id or a type mismatch gives an empty string.
	/// </summary>
	public string GetSoundPath(uint id, int type = 0)
    {
	    if(!SoundList.ContainsKey(id)) return string.Empty;

	    SoundData data = SoundList[id];

        if (data.type == type)
            return data.path;

        return string.Empty;
    }

	private void LoadWorldMapData(SecurityElement worldMapElem, WorldMapData data)
	{
		if (worldMapElem == null) return;

		// GridCount comes from the root attribute, BlockCount from the Zones child and ZoneCount
		// from the World child. The lookups assume all three are set.
		data.GridCount = StringParser.ParseVector2(worldMapElem.Attribute("GridCount"));
		for (int i=0;i<worldMapElem.Children.Count;i++)
		{
			SecurityElement e = worldMapElem.Children[i] as SecurityElement;
			if (e.Tag == "Zones")
			{
				data.BlockCount = StringParser.ParseVector2(e.Attribute("BlockCount"));
				for(int j=0;j<e.Children.Count;j++)
				{
					SecurityElement zoneElem = e.Children[j] as SecurityElement;
					WorldMapData.Zone zone = new WorldMapData.Zone();
					zone.id = int.Parse(zoneElem.Attribute("id"));
					// The lookups read Blocks row by row, BlockCount.x entries per row, indexed by
					// the block-level cell index.
					zone.Blocks = StringParser.ParseIntMatrix(zoneElem.Text);

					// A repeated zone id throws here.
					data.AllZones.Add(zone.id, zone);
				}
			}
			else if (e.Tag == "World")
			{
				data.ZoneCount = StringParser.ParseVector2(e.Attribute("ZoneCount"));

				// These are zone ids in row-major order, ZoneCount.x per row, which the lookups
				// resolve through AllZones.
				data.WorldZones = StringParser.ParseIntMatrix(e.Text);
			}
		}

		// This runs after the loop, so it uses whatever counts the children supplied; an absent
		// count stays zero and makes the product zero.
		data.WorldGridCount.x = data.ZoneCount.x * data.BlockCount.x * data.GridCount.x;
		data.WorldGridCount.y = data.ZoneCount.y * data.BlockCount.y * data.GridCount.y;
	}

	private void LoadRandomArea(SecurityElement elem)
	{
		if (elem == null) return;

		string queue = elem.Attribute("queue");

		if (queue == null || queue.Length == 0) return;

		string[] queueArr = queue.Split(',');

		foreach (string key in queueArr)
		{
			// int.Parse throws on a non-numeric entry. Only 0 and 1 are kept, e.g. "0,1,2" adds
			// two types.
			int value = int.Parse(key);
			if (value <= -1 || value >= 2)
				continue;
			AreaType type = (AreaType)Enum.Parse(typeof(AreaType), key);
			RandomAreaTypes.Add(type);
		}
	}

	public string GenerateRamdomName()
	{
		// A null list means the cache is unbuilt, which is why ClearNames sets the lists to null
		// rather than just clearing them.
		if (_firstNames == null)
		{
			_firstNames = new List<string>();
			_secondNames = new List<string>();
			string tagName = LanguageManager.myCurrentLanguage;
			// Languages other than the two Chinese tags use the English name set.
			if (tagName != "ChineseSimplified" && tagName != "Chinese")
			{
				tagName = "English";
			}
			if (_playerNameElem != null)
			{
				foreach (SecurityElement elem in _playerNameElem.Children)
				{
					string tag = elem.Tag;
					if (tag == tagName)
					{
						foreach (SecurityElement node in elem.Children)
						{
							string nodeTag = node.Tag;
							if (nodeTag == "FirstName")
							{
								string[] arrays = node.Text.Split(';');
								// Index 0 is skipped, so the text ";Li;Wang" yields "Li" and
								// "Wang".
								for (int i = 1; i < arrays.Length; i++)
								{
									_firstNames.Add(arrays[i]);
								}
							}
							else if (nodeTag == "SecondName")
							{
								string[] arrays = node.Text.Split(';');
								for (int i = 1; i < arrays.Length; i++)
								{
									_secondNames.Add(arrays[i]);
								}
							}
						}
					}
				}
			}
		}
		string name = string.Empty;
		// If either list is empty, for example because no PlayerName element was loaded, the
		// result is an empty string.
		if (_firstNames.Count > 0 && _secondNames.Count > 0)
		{
			// The integer overload excludes its maximum, so each index stays within its list.
			int firstIndex = UnityEngine.Random.Range(0, _firstNames.Count);
			int secondIndex = UnityEngine.Random.Range(0, _secondNames.Count);
			name = _firstNames[firstIndex] + _secondNames[secondIndex];
		}
		return name;
	}

	public void ClearNames()
	{
		if (_firstNames != null)
		{
			_firstNames.Clear();
			_firstNames = null;
		}
		if (_secondNames != null)
		{
			_secondNames.Clear();
			_secondNames = null;
		}
	}
}
