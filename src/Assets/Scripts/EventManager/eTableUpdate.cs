/*
 * Each physics step after init, ticks fireworks, the table cannon and the banker limiter, in that
 * order.
 */
using UnityEngine;

public class eTableUpdate : MonoBehaviour
{
    public GameObject dozer;
    void FixedUpdate()
    {
        if (!gSimulation.initComplete)
        {
            return;
        }

        cFireworks.TickFireWorks();
        cTableCannon.Update();
        
        cBanker.TickLimiter();
    }
}
