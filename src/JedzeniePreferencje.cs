/*
 * Plain data holder for four integers; the only constructor always assigns cena, so its default of
 * 5 replaces the field initializer of 10.
 */
using UnityEngine;

public class JedzeniePreferencje {
	public int cena=10;
	public int najedzenie=5;
	public int level = 1;
	public int grupa = 1;

	public JedzeniePreferencje(int iCena=5, int iNajedzenie=5, int iLevel = 1, int iGrupa = 1){
		cena=iCena;
		najedzenie=iNajedzenie;
		level = iLevel;
		grupa = iGrupa;

	}
}
