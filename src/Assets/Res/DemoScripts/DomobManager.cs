/*
 * An empty Unity component that declares no fields or behavior.
 */
using UnityEngine;

public class DomobManager : MonoBehaviour
{
}
