using UnityEngine;

// Token: 0x0200000E RID: 14
public class Modifier : MonoBehaviour
{
	// Token: 0x0600006F RID: 111 RVA: 0x0000007A File Offset: 0x0000027A
	private void Start()
	{
		// Finds the objects by name, so "Player" and "GM" must exist in the scene when this
		// starts.
		this.pc = GameObject.Find("Player").transform.gameObject.GetComponent<PlayerController>();
		this.ps = GameObject.Find("GM").transform.gameObject.GetComponent<publicState>();
		this.pt = GameObject.Find("GM").transform.gameObject.GetComponent<percentageTheme>();
		this.animator = this.pc.gameObject.GetComponent<Animator>();
	}

	// Token: 0x06000070 RID: 112 RVA: 0x0000007A File Offset: 0x0000027A
	private void Update()
	{
	}

	// Token: 0x06000071 RID: 113 RVA: 0x000040E0 File Offset: 0x000022E0
	public void calculoRangoEfecto()
	{
		// Topic 0 applies the effect at full weight; topics 1–4 scale it by that topic's
		// percentage, e.g. effect 10 with economy at 30% adds 10*30/100 = 3.
		if (this.tema == 0)
		{
			// effect must be an integer string, or int.Parse throws.
			this.ps.rango += int.Parse(this.effect);
		}
		if (this.tema == 1)
		{
			// Integer division truncates toward zero, so small effects or low percentages can add
			// nothing.
			this.ps.rango += int.Parse(this.effect) * this.pt.porcentajeEconomia / 100;
		}
		if (this.tema == 2)
		{
			this.ps.rango += int.Parse(this.effect) * this.pt.porcentajeEducacion / 100;
		}
		if (this.tema == 3)
		{
			this.ps.rango += int.Parse(this.effect) * this.pt.porcentajeSociedad / 100;
		}
		if (this.tema == 4)
		{
			this.ps.rango += int.Parse(this.effect) * this.pt.porcentajePopulismo / 100;
		}
		// Resets to topic 0, so a second click without a refresh applies the effect at full
		// weight.
		this.tema = 0;
		this.cambioPorRespuesta();
	}

	// Token: 0x06000072 RID: 114 RVA: 0x0000007A File Offset: 0x0000027A
	private void cambioPorRespuesta()
	{
		// Animation triggers depend on the current rango and on the effect's sign.
		if (this.ps.rango < 40 && int.Parse(this.effect) < 0)
		{
			this.animator.SetTrigger("isSuperNervous");
		}
		if (this.ps.rango == 0)
		{
			this.animator.SetTrigger("LoseLive");
		}
		// Matched against the exact box text "Paso.".
		if (base.gameObject.GetComponentInChildren<TextMesh>().text == "Paso.")
		{
			this.animator.SetTrigger("pass");
		}
	}

	// Token: 0x04000053 RID: 83
	public int tema;

	// Token: 0x04000054 RID: 84
	public string effect;

	// Token: 0x04000055 RID: 85
	private PlayerController pc;

	// Token: 0x04000056 RID: 86
	private publicState ps;

	// Token: 0x04000057 RID: 87
	private percentageTheme pt;

	// Token: 0x04000058 RID: 88
	public GameObject player;

	// Token: 0x04000059 RID: 89
	private Animator animator;
}
