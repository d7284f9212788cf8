/*
 * Plain data records for timed effects on units: a BufferEffect holds its skill buffer record,
 * level, timing and a list of per-attribute effect items, alongside records for unit triggers, HP
 * triggers and passive skill bonuses.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class UnitTriggerItem
{
    public TriggerItemType type;
    public TriggerTargetType targetType;
    public UnitTriggerConditionType condType;
    public uint data;
    public uint bufferid;
    public uint level;
}
public class BufferEffectItem
{
    /// <summary>
    /// Back-reference to the owning BufferEffect whose effects list holds this item.
    /// </summary>
    public BufferEffect parent;
    public BufferAttributeType attributeType;
    public BufferValueType valueType;
    public int value;
}
public class BufferEffect
{
    public skill.buffer_item buffer_data;
    public uint ring;
    public uint buffer_level;
    public float start_time;
    public float trigger_time; 
    public List<BufferEffectItem> effects;

    public uint id
    {
        // Returns 0 when buffer_data is null, so an effect without a record reads as id 0.
        get
        {
           if(buffer_data != null)
           {
                return buffer_data.id;
           }
           return 0;
        }
    }
}
public class HPTriggerPerItem
{
    public uint per;
    public uint rate;
    public bool bTrigger;
}
public class PassiveSkillTriggerItem
{
     public uint skillLevelupID;
     public int value;
     /// <summary>
     /// Defaults to Value unless set otherwise.
     /// </summary>
     public BufferValueType valueType = BufferValueType.Value;
}
