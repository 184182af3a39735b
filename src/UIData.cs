/*
 * Holds one number and one string; Start and Update do nothing.
 */
using UnityEngine;


public class UIData : MonoBehaviour {
    public int numberData;
    public string strData;

    void Start() {
    }
    
    void Update() {
    
    }
}
