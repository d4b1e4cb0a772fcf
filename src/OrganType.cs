/*
 * Enumerates six organ kinds, numbered in declaration order from Eye at zero to Liver at five.
 */
using UnityEngine;

public enum OrganType
{
    Eye,
    Heart,
    Lung,
    Brain,
    Stomach,
    Liver
}
