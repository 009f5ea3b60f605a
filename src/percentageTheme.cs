using System;
using UnityEngine;

// Token: 0x0200000F RID: 15
public class percentageTheme : MonoBehaviour
{
	// Token: 0x1700000B RID: 11
	// (get) Token: 0x06000075 RID: 117 RVA: 0x000042DE File Offset: 0x000024DE
	// (set) Token: 0x06000076 RID: 118 RVA: 0x000042E6 File Offset: 0x000024E6
	public int porcentajeEconomia { get; set; }

	// Token: 0x1700000C RID: 12
	// (get) Token: 0x06000077 RID: 119 RVA: 0x000042EF File Offset: 0x000024EF
	// (set) Token: 0x06000078 RID: 120 RVA: 0x000042F7 File Offset: 0x000024F7
	public int porcentajeEducacion { get; set; }

	// Token: 0x1700000D RID: 13
	// (get) Token: 0x06000079 RID: 121 RVA: 0x00004300 File Offset: 0x00002500
	// (set) Token: 0x0600007A RID: 122 RVA: 0x00004308 File Offset: 0x00002508
	public int porcentajeSociedad { get; set; }

	// Token: 0x1700000E RID: 14
	// (get) Token: 0x0600007B RID: 123 RVA: 0x00004311 File Offset: 0x00002511
	// (set) Token: 0x0600007C RID: 124 RVA: 0x00004319 File Offset: 0x00002519
	public int porcentajePopulismo { get; set; }

	// Token: 0x0600007D RID: 125 RVA: 0x0000007A File Offset: 0x0000027A
	private void Start()
	{
		this.seteoPorcentaje();
	}

	// Token: 0x0600007E RID: 126 RVA: 0x0000007A File Offset: 0x0000027A
	private void Update()
	{
	}

	// Token: 0x0600007F RID: 127 RVA: 0x00004324 File Offset: 0x00002524
	private void seteoPorcentaje()
	{
		// Each topic draws from what remains and the last takes the rest, so the four always sum
		// to 100. Range is exclusive of its upper bound, so each draw stays below the remainder.
		this.porcentajeFaltante = 100 - this.porcentajeSumado;
		this.porcentajeEconomia = UnityEngine.Random.Range(0, this.porcentajeFaltante);
		this.porcentajeSumado += this.porcentajeEconomia;
		this.porcentajeFaltante = 100 - this.porcentajeSumado;
		// Earlier topics tend to get larger shares; for example, 60 then 25 then 10 leaves 5 for
		// populism.
		this.porcentajeEducacion = UnityEngine.Random.Range(0, this.porcentajeFaltante);
		this.porcentajeSumado += this.porcentajeEducacion;
		this.porcentajeFaltante = 100 - this.porcentajeSumado;
		this.porcentajeSociedad = UnityEngine.Random.Range(0, this.porcentajeFaltante);
		this.porcentajeSumado += this.porcentajeSociedad;
		this.porcentajeFaltante = 100 - this.porcentajeSumado;
		this.porcentajePopulismo = this.porcentajeFaltante;
	}

	// Token: 0x0400005A RID: 90
	private int porcentajeSumado;

	// Token: 0x0400005B RID: 91
	private int porcentajeFaltante;
}
