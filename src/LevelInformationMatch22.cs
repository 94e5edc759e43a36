/*
 * Holds a level's grid size and its disc indices as one comma-separated string, parsed on demand
 * into integers.
 */
using UnityEngine;
using System.Collections.Generic;

public struct LevelInformationMatch22 {
	public int rowCount, columnCount;
	public string discLocation;

	public LevelInformationMatch22(int x, int y,string disc) {
		this.rowCount = x;
		this.columnCount = y;
		this.discLocation = disc;
	}

	public List<int> GetDiscLocation() {
		List<int> discIndex = new List<int> ();
		// An empty or non-numeric piece makes int.Parse throw.
		string[] discs = this.discLocation.Split (',');
		for (int i = 0; i < discs.Length; i++) {
			discIndex.Add(int.Parse(discs[i]));
		}
		return discIndex;
	}
}
