using UnityEngine;

// Token: 0x02000006 RID: 6
public class Indicators : MonoBehaviour
{
	// Token: 0x0400001E RID: 30
	[SerializeField]
	private TextMesh economy;

	// Token: 0x0400001F RID: 31
	[SerializeField]
	private TextMesh education;

	// Token: 0x04000020 RID: 32
	[SerializeField]
	private TextMesh society;

	// Token: 0x04000021 RID: 33
	[SerializeField]
	private TextMesh populism;

	// Token: 0x06000023 RID: 35 RVA: 0x000024F8 File Offset: 0x000006F8
	private void Start()
	{
		// Reads the topic weights from the GM object; percentageTheme must already have run its
		// Start, or every label shows 0%.
		percentageTheme percentages = GameObject.Find("GM").transform.gameObject.GetComponent<percentageTheme>();
		// Each label is looked up by child name under "Indicadores", so renaming those objects
		// breaks the lookup with a null reference.
		this.economy = GameObject.Find("Indicadores").transform.Find("economy").transform.GetComponentInChildren<TextMesh>();
		this.education = GameObject.Find("Indicadores").transform.Find("education").transform.GetComponentInChildren<TextMesh>();
		this.society = GameObject.Find("Indicadores").transform.Find("society").transform.GetComponentInChildren<TextMesh>();
		this.populism = GameObject.Find("Indicadores").transform.Find("populism").transform.GetComponentInChildren<TextMesh>();
		// The four percentages always add up to 100, because the last one is whatever remains.
		this.economy.text = percentages.porcentajeEconomia.ToString() + "%";
		this.education.text = percentages.porcentajeEducacion.ToString() + "%";
		this.society.text = percentages.porcentajeSociedad.ToString() + "%";
		this.populism.text = percentages.porcentajePopulismo.ToString() + "%";
	}

	// Token: 0x06000024 RID: 36 RVA: 0x0000007A File Offset: 0x0000027A
	private void Update()
	{
	}
}
