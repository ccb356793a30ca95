// Stands in for Ultimate Mobile's settings asset: the in-app products the store plugins register.
// Read from the text resource "UltimateMobileSettings", one product a line: "id [android_id [ios_id]]"
// ('#' starts a comment). The ids are the SKUs of the game's billing configs.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UM_InAppProduct
{
    public string id = string.Empty;
    public string AndroidId = string.Empty;
    public string IOSId = string.Empty;
}

public class UltimateMobileSettings
{
    static UltimateMobileSettings _instance;

    public List<UM_InAppProduct> InAppProducts = new List<UM_InAppProduct>();

    public static UltimateMobileSettings Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new UltimateMobileSettings();
                _instance.Load();
            }
            return _instance;
        }
    }

    void Load()
    {
        var asset = Resources.Load<TextAsset>("UltimateMobileSettings");
        if (asset == null || string.IsNullOrEmpty(asset.text))
            return;
        foreach (var line in asset.text.Split('\n'))
        {
            var w = line.Split('#')[0].Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0)
                continue;
            InAppProducts.Add(new UM_InAppProduct {
                id = w[0],
                AndroidId = w.Length > 1 ? w[1] : w[0],
                IOSId = w.Length > 2 ? w[2] : w[0],
            });
        }
    }
}
