/*
 * On each GUI pass, writes GeneraPlantilla's category into the Categoria text, with a search
 * prompt in front only while catInspector is set.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class LetreroCategoria : MonoBehaviour
{
	public string catInicio = "";
    
	public virtual void  OnGUI ()
	{
		GameObject mostrarCategoria = GameObject.Find("Categoria");
		if (GeneraPlantilla.catInspector)
		{
			// Categories 0, 2 and 8 take the prompt without "objetos".
			if (GeneraPlantilla.catBuscar == "0" || GeneraPlantilla.catBuscar == "2" || GeneraPlantilla.catBuscar == "8")
			{
				catInicio = "Busca 2 \n";
			}
			else
			{
				catInicio = "Busca 2 objetos \n";
			}
		}
		else
		{
			catInicio = "";
		}
		mostrarCategoria.guiText.text = (catInicio + " ") + GeneraPlantilla.catBuscar;
	}
	
	public virtual void  Main ()
	{
	}
}
