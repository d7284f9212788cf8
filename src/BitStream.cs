/*
 * Stores a bit sequence as a growing list of 16-bit BitArray items, so a flat bit index maps to an
 * item plus an offset inside it. Set adds items on demand, up to MAX_ITEM of them, before writing.
 * Get reads without adding any items.
 */
using System;
using System.Collections;
using System.Collections.Generic;


public class BitStream
{
    public const int ITEM_BIT = 16;
    public const int MAX_ITEM = 100;

    List<BitArray> _data = new List<BitArray>();
    public List<BitArray> buffer
    {
        get
        {
            return _data;
        }
    }

    /// <summary>
    /// For example, index 37 gives itemIndex 2 and offset 5.
    /// </summary>
    void BitPos(int index, ref int itemIndex, ref int offset)
    {
        offset = index % ITEM_BIT;
        itemIndex = index / ITEM_BIT;
    }

    void CheckItem(int itemIndex)
    {
        while (itemIndex >= _data.Count && itemIndex < MAX_ITEM )
        {
            _data.Add(new BitArray(ITEM_BIT));
        }
    }

    void Set(int itemIndex, int offset, bool value)
    {
        if (itemIndex < 0)
            return;

        CheckItem(itemIndex);
        if (offset < 0 || offset >= _data[itemIndex].Count)
            return;

        _data[itemIndex].Set(offset, value);
    }

    public void Set(int index, bool value)
    {
        int itemIndex = 0,offset = 0;
        BitPos(index, ref itemIndex, ref offset);
        Set(itemIndex, offset, value);
    }

    public bool Get(int index)
    {
        int itemIndex = 0, offset = 0;
        

        BitPos(index, ref itemIndex, ref offset);
        // Bits past the stored items read as false, and reading them adds no items.
        return  itemIndex < _data.Count && _data[itemIndex].Get(offset);
    }
}
