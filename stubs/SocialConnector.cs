// Stand-in for the SocialConnector plug-in: no share sheet here; it prints what would be shared.
using System;
using UnityEngine;

namespace SocialConnector
{
    public class ShareController : MonoBehaviour
    {
        public void OnClickShare() => Console.WriteLine("[share] share sheet opened");
    }
}
