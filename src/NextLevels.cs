/*
 * Subtracts NawSave from the starting ApLevels each physics step and, the first time the result is
 * exactly 0, sets InformatorLoad to 1 on the PortFinish of Finish.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
[ExecuteInEditMode]
public class NextLevels : MonoBehaviour
{

    public int ApLevels;
    public int NawSave;
    public GameObject Finish;
    private int SaveAp;
    private int stop;
    // Start is called before the first frame update
    void Start()
    {
        SaveAp = ApLevels;
        gameObject.layer = 0;
    }

    void FixedUpdate()
    {
        if (stop == 0)
        {
            ApLevels = SaveAp - NawSave;
            if (ApLevels == 0)
            {
                // stop latches so that InformatorLoad is set only once.
                stop = 1;
                PortFinish a = Finish.GetComponent<PortFinish>();
                a.InformatorLoad = 1;
            }
        }
    }
}
