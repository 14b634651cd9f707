/*
 * An empty class whose constructor does nothing.
 */
using UnityEngine;
using Assets;

public class MonsterDB {
	public MonsterDB() {
	}
}
