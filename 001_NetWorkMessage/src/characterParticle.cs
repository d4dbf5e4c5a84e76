/*
 * Declares characterParticle, a GameUnitBase subclass with no members of its own.
 */
using UnityEngine;

public class characterParticle : GameUnitBase
{

}
