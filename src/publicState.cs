/*
 * Keeps a mood value, rango, that arrow key presses change, shows it on the first Slider under
 * "Canvas", and maps it to one of three states. Each Update reads at most one key into
 * IDtipoRespuesta and applies its change. It then resets the response to neutral, clamps rango to
 * 0..100 and picks gameState.
 */
using UnityEngine;
using UnityEngine.UI;

public class publicState : MonoBehaviour
{
    public int rango;
    private int minRange;
    private int maxRange = 100;
    public string estado;
    public enum GameState { feliz, neutro, enojado};
    public GameState gameState = GameState.neutro;
    Slider slider;
    EnumRespuesa IDtipoRespuesta = EnumRespuesa.RESPUESTA_NEUTRA;
    // Start is called before the first frame update
    void Start()
    {
        // Starting at 50 gives the neutro state.
        rango = 50;
        slider = GameObject.Find("Canvas").transform.GetComponentInChildren<Slider>();
        slider.maxValue = this.maxRange;
        slider.minValue = this.minRange;
        
    }

    // Update is called once per frame
    void Update()
    {
        tipoDeRespuesta();
        slider.value = rango;
        cambioPorRango();
        // Resetting here makes one key press change rango in that frame only.
        IDtipoRespuesta = EnumRespuesa.RESPUESTA_NEUTRA;

        // For example, 100 plus a right press gives 110, which is clamped back to 100.
        if(rango > maxRange){
            rango = maxRange;
        }
        if(rango < minRange){
            rango = minRange;
        }
        slider.value = rango;


        // From 50, one left press gives 40, which is enojado. Two right presses give 70, which is
        // feliz.
        if(rango >= 60){
           gameState = GameState.feliz;
       }
       if(rango <= 40){
           gameState = GameState.enojado;
       }
       if(rango > 40 && rango < 60 ){
           gameState = GameState.neutro;
       }
    }

    void tipoDeRespuesta(){
        // Only the first matching key in this order counts in a frame. "up" changes nothing.
        if(Input.GetKeyDown("left")){
            IDtipoRespuesta = EnumRespuesa.RESPUESTA_MALA;
        } else if (Input.GetKeyDown ("up")){
            IDtipoRespuesta = EnumRespuesa.RESPUESTA_NEUTRA;
        } else if (Input.GetKeyDown ("right")) {
            IDtipoRespuesta = EnumRespuesa.RESPUESTA_BUENA;
        } else if (Input.GetKeyDown ("down")) {
            IDtipoRespuesta = EnumRespuesa.RESPUESTA_MUY_MALA;
        }
    }

    void cambioPorRango(){
        if(IDtipoRespuesta == EnumRespuesa.RESPUESTA_BUENA){
            rango += 10;
        }
        if(IDtipoRespuesta == EnumRespuesa.RESPUESTA_MALA){
            rango -= 10;
        }

        // A down press costs twice a left press: 50 becomes 30.
        if(IDtipoRespuesta == EnumRespuesa.RESPUESTA_MUY_MALA){
            rango -= 20;
        }
    }

    



}
