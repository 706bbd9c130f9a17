namespace Jaldazo.Utils.Enums
{
	public enum LanguageCode
	{
		/// <summary>
		/// Implicit values are positions, so "ab" = 0 and "aa" = 1; the list is not strictly
		/// alphabetical. Reordering or inserting members changes every later value.
		/// </summary>
		ab, //Abkhazian
		aa, //Afar
		ae, //Avestan
		af, //Afrikaans
		ak, //Akan
		am, //Amharic
		an, //Aragonese
		ar, //Arabic
		/// <summary>
		/// The @ only escapes the C# keyword; the member name and ToString() are "as". The same
		/// holds for "is" and "or".
		/// </summary>
		@as, //Assamese
		av, //Avaric
		ay, //Aymara
		az, //Azerbaijani
		ba, //Bashkir
		be, //Belarusian
		bg, //Bulgarian
		bh, //Bihari
		bi, //Bislama
		bm, //Bambara
		bn, //Bengali
		bo, //Tibetan
		br, //Breton
		bs, //Bosnian
		ca, //Catalan
		ce, //Chechen
		ch, //Chamorro
		co, //Corsican
		cr, //Cree
		cs, //Czech
		cu, //Church Slavic
		cv, //Chuvash
		cy, //Welsh
		da, //Danish
		de, //German
		dv, //Divehi
		dz, //Dzongkha
		ee, //Ewe
		el, //Greek, Modern
		en, //English
		eo, //Esperanto
		es, //Spanish
		et, //Estonian
		eu, //Basque
		fa, //Persian
		ff, //Ful
		fi, //Finnish
		fj, //Fijian
		fo, // Faroese
		fr, //French
		fy, //Western Frisian
		ga, //Irish
		gd, //Scottish Gaelic
		gl, //Galician
		gn, //Guarani
		gu, //Gujarati
		gv, //Manx
		ha, //Hausa
		he, //Hebrew
		hi, //Hindi
		ho, //Hiri Motu
		hr, //Croatian
		ht, //Haitian
		hu, //Hungarian
		hy, //Armenian
		hz, //Herero
		ia, //Interlingua
		id, //Indonesian
		ie, //Interlingue
		ig, //Igbo
		ii, //Sichuan Yi
		ik, //Inupiaq
		io, //Ido
		@is, //Icelandic
		it, //Italian
		iu, //Inuktitut
		ja, //Japanese
		jv, //Javanese
		ka, //Georgian
		kg, //Kongo
		ki, //Kikuyu
		kj, //Kwanyama
		kk, //Kazakh
		kl, //Kalaallisut
		km, //Khmer
		kn, //Kannada
		ko, //Korean
		kr, //Kanuri
		ks, //Kashmiri
		ku, //Kurdish
		kv, //Komi
		kw, //Cornish
		ky, //Kirghiz
		la, //Latin
		lb, //Luxembourgish
		lg, //Ganda
		li, //Limburgish
		ln, //Lingala
		lo, //Lao
		lt, //Lithuanian
		lu, //Luba-Katanga
		lv, //Latvian
		mg, //Malagasy
		mh, //Marshallese
		mi, //Maori
		mk, //Macedonian
		ml, //Malayalam
		mn, //Mongolian
		mr, //Marathi
		ms, //Malay
		mt, //Maltese
		/// <summary>
		/// Member names are lower-case two-letter codes, so a case-sensitive Enum.Parse fails on
		/// "DE" and needs ignoreCase.
		/// </summary>
		my, //Burmese 
		na, //Nauru
		nb, //Norwegian Bokmal
		nd, //North Ndebele
		ne, //Nepali
		ng, //Ndonga
		nl, //Dutch
		nn, //Norwegian Nynorsk
		/// <summary>
		/// "no" sits alongside "nb" and "nn" as a separate member, so each of the three codes
		/// parses to a different value.
		/// </summary>
		no, //Norwegian 
		nr, //South Ndebele
		nv, //Navajo
		ny, //Chichewa
		oc, //Occitan
		oj, //Ojibwa
		om, //Oromo
		@or, //Oriya
		os, //Ossetian
		pa, //Punjabi
		pi, //Pali
		pl, //Polish
		ps, //Pashto
		pt, //Portuguese
		qu, //Quechua
		rm, //Romansh
		rn, //Kirundi
		ro, //Romanian
		ru, //Russian
		rw, //Kinyarwanda
		sa, //Sanskrit
		sc, //Sardinian
		sd, //Sindhi
		se, //Northern Sami
		sg, //Sango
		si, //Sinhala
		sk, //Slovak
		sl, //Slovenian
		sm, //Samoan
		sn, //Shona
		so, //Somali
		sq, //Albanian
		sr, //Serbian
		ss, //Swati
		st, //Sotho, Southern
		su, //Sundanese
		sv, //Swedish
		sw, //Swahili
		ta, //Tamil
		te, //Telugu
		tg, //Tajik
		th, //Thai
		ti, //Tigrinya
		tk, //Turkmen
		tl, //Tagalog
		tn, //Tswana
		to, //Tonga
		tr, //Turkish
		ts, //Tsonga
		tt, //Tatar
		tw, //Twi
		ty, //Tahitian
		ug, //Uighur
		uk, //Ukrainian
		ur, //Urdu
		uz, //Uzbek
		ve, //Venda
		vi, //Vietnamese
		vo, //Volapuk
		wa, //Walloon
		wo, //Wolof
		xh, //Xhosa
		yi, //Yiddish
		yo, //Yoruba
		za, //Zhuang, Chuang
		zh, //Chinese
		/// <summary>
		/// Add new codes at the end so existing numeric values stay unchanged.
		/// </summary>
		zu //Zulu
	}
}
