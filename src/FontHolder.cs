/*
 * Empty MonoBehaviour that only imports the Arabic support and UI namespaces.
 */
using UnityEngine;
using ArabicSupport;
using UnityEngine.UI;

public class FontHolder : MonoBehaviour {

  
}
