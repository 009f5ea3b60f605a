/*
 * Declares the response kinds that publicState reads. publicState uses its own nested GameState
 * rather than this one.
 */
using UnityEngine;
using UnityEngine.UI;

public enum EnumRespuesa{ 
    RESPUESTA_BUENA = 0,
    RESPUESTA_MALA = 1,
    RESPUESTA_NEUTRA = 2,
    RESPUESTA_MUY_MALA = 3,
};
public enum GameState{ feliz, enojado, ansioso, nervioso, acorralado, paso};
