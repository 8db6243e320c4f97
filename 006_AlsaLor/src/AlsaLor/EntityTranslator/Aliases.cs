// 변환 클래스들이 쓰는 접두어: Api. = Elmetro.Di.Api (통신 모델), Com. = AlsaLor (COM 모델)
global using Api = Elmetro.Di.Api;
global using Com = AlsaLor;
