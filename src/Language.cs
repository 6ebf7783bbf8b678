/*
 * Defines the two language choices, English and Russian, as enum values.
 */
using UnityEngine;

public enum Language
{
    English,
    Russian
}
