/*
 * Plays this object's "FadeIn" animation clip whenever CallAnimation is invoked.
 */
using UnityEngine;

public class FadeIn : MonoBehaviour {
 
  void CallAnimation () {
    animation.Play("FadeIn") ;
  }
}
