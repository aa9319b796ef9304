using UnityEngine;
using System;

/// <summary>
/// 子弹运动脚本
/// </summary>
   [System.Serializable]
public class Bullet_Test_02 : MonoBehaviour
{
    // Use this for initialization
    void Start() => transform.rotation = Quaternion.AngleAxis(50, -Vector3.forward);

    void Updata()
    {
  
    }
}
