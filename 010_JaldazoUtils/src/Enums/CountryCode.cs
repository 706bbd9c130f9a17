namespace Jaldazo.Utils.Enums
{
	public enum CountryCode
	{
		/// <summary>
		/// No explicit values, so each member's number is its position, with AD = 0. Inserting or
		/// removing a member shifts every later value, which breaks anything stored or sent as a
		/// number.
		/// </summary>
		AD,
		AE,
		AF,
		AG,
		AI,
		AL,
		AM,
		/// <summary>
		/// Two-letter codes in alphabetical order. The member name is the code, so Enum.Parse on an
		/// upper-case code returns the member directly.
		/// </summary>
		AN, //Netherlands Antilles
		AO,
		AQ,
		AR,
		AS,
		AT,
		AU,
		AW, //Aruba
		AX, //Aland Islands
		AZ,
		BA, //Bosnia and Herzegovina
		BB,
		BD,
		BE,
		BF,
		BG,
		BH,
		BI,
		BJ,
		BL, //Saint Barthelemy
		BM,
		BN,
		BO, //Bolivia
		BQ, //Bonaire, St Eustatius & Saba
		BR, //Brazil
		BS,
		BT,
		BV, //Bouvet Island
		BW,
		BY,
		BZ,
		CA,
		CC, //Cocos (Keeling) Islands
		CD, //Congo
		CF,
		CG,
		CH,
		CI, //Cote d'Ivoire (Ivory Coast)
		CK,
		CL,
		CM,
		CN,
		CO,
		CR, //Costa Rica
		CU,
		CV, //Cape Verde
		CW, //Curacao
		CX, //Christmas Island
		CY,
		CZ,
		/// <summary>
		/// DE is not value 0, so default(CountryCode) is AD, not Germany.
		/// </summary>
		DE, //Germany
		DJ, //Djibouti
		DK,
		DM,
		DO, //Dominican Republic
		DZ, //Algeria
		EC,
		EE,
		EG,
		EH, //Western Sahara
		ER, //Eritrea
		ES,
		ET,
		FI,
		FJ,
		FK, //Falkland Islands
		FM, //Micronesia
		FO, //Faroe Islands
		FR,
		GA,
		GB,
		GD, //Grenada
		GE,
		GF, //French Guiana
		GG,
		GH,
		GI,
		GL, //Greenland
		GM,
		GN,
		GP, //Guadeloupe
		GQ,
		GR,
		GS, //South Georgia & South Sandwich Islands
		GT,
		GU, //Guam
		GW,
		GY,
		HK,
		HM, //Heard Island and Mcdonald Islands
		HN, //Honduras
		HR,
		HT,
		HU,
		ID,
		IE,
		IL,
		IM, //Isle of Man
		IN,
		IO, //British Indian Ocean territory
		IQ,
		IR,
		IS,
		IT,
		JE, //Jersey
		JM,
		JO,
		JP,
		KE,
		KG,
		KH,
		KI,
		KM,
		KN, //Saint Kitts and Nevis
		KP, //North Korea
		KR, //South Korea
		KW,
		KY,
		KZ,
		LA,
		LB,
		LC, //Saint Lucia
		LI, //Liechtenstein
		LK,
		LR,
		LS,
		LT,
		LU,
		LV,
		LY,
		MA,
		MC, //Monaco
		MD, //Moldova
		ME, //Montenegro
		MF, //Saint Martin
		MG,
		MH, //Marshall Islands
		MK, //Macedonia
		ML,
		MM,
		MN,
		MO,
		MP, //Northern Mariana Islands
		MQ, //Martinique
		MR,
		MS, //Montserrat
		MT,
		MU,
		MV,
		MW,
		MX,
		MY,
		MZ,
		NA,
		NC, //New Caledonia
		NE, //Niger
		NF, //Norfolk Island
		NG, //Nigeria
		NI, //Nicaragua
		NL,
		NO,
		NP,
		NR,
		NU, //Niue
		NZ,
		OM,
		PA,
		PE,
		PF,
		PG, //Papua New Guinea
		PH, //The Philippines
		PK,
		PL,
		PM, //Saint Pierre and Miquelon
		PN, //Pitcairn
		PR, //Puerto Rico
		PS, //Palestinian Territory
		PT,
		PW, //Palau
		PY, //Paraguay
		QA,
		RE, //Reunion
		RO,
		RS,
		RU,
		RW, //Rwanda
		SA,
		SB,
		SC,
		SD,
		SE,
		SG,
		SH, //Saint Helena
		SI,
		SJ, //Svalbard & Jan Mayen
		SK,
		SL,
		SM,
		SN,
		SO,
		SR,
		SS, //South Sudan
		ST, //Sao Tome and Principe
		SV, //El Salvador
		SX, //Sint Maarten
		SY, //Syria
		SZ, //Swaziland
		TC, //Turks and Caicos Islands
		TD, //Chad
		TF, //French Southern Territories
		TG,
		TH,
		TJ,
		TK,
		TL, //Timor Leste (East Timor)
		TM, //Turkmenistan
		TN,
		TO,
		TR,
		TT, //Trinidad and Tobago
		TV,
		TW, //Taiwan
		TZ,
		UA,
		UG,
		UM, //United States Minor Outlying Islands
		US,
		UY,
		UZ,
		VA,
		VC, //Saint Vincent and the Grenadines
		VE,
		VG, //Virgin Islands (British)
		VI, //Virgin Islands (US)
		VN, //Vietnam
		VU, //Vanuatu
		WF, //Wallis and Futuna
		WS, //Samoa
		YE, //Yemen
		YT, //Mayotte
		ZA,
		ZM,
		/// <summary>
		/// Append new codes only at the end if numeric values are persisted anywhere; an
		/// alphabetical insert renumbers the rest.
		/// </summary>
		ZW //Zimbabwe
	}
}
