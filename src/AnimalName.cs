/*
 * Lists eight animal kinds in a fixed declaration order.
 */
using UnityEngine;

public enum AnimalName
{
    Bear,
    Boar,
    Fox,
    Rhino,
    Stag,
    Wolf,
    Zebra,
    Lion

}
