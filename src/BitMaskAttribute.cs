/*
 * Inspector attribute that stores the type given for a bitmask field.
 */
using System;
using UnityEngine;

public class BitMaskAttribute : PropertyAttribute
{
    public Type propType;
    public BitMaskAttribute(Type aType)
    {
        propType = aType;
    }
}
