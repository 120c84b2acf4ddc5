/*
 * Holds a list of cell objects for a quest card.
 */
using UnityEngine;
using System.Collections.Generic;

public class pQuestCardCannonReferences: MonoBehaviour{
    public List<GameObject> cellsList;
    void Start(){

    }
}
