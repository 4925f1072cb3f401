/*
 * Forge panel with no behaviour beyond what DlgForge_BasePanel gives it.
 */
using UnityEngine;

public class DlgForge_SpecialEquipPanel : DlgForge_BasePanel
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
