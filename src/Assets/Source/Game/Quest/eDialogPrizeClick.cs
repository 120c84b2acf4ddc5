/*
 * Empty component; it defines no behaviour of its own.
 */
using UnityEngine;

public class eDialogPrizeClick : MonoBehaviour
{
}
