const weatherAreaTable = document.getElementById('weather-area-table');
const weatherAreaModalElement = document.getElementById('weather-area-modal');
const weatherAreaModal = new bootstrap.Modal(weatherAreaModalElement);

function loadWeatherAreas() {
    fetch('/api/weather/weather-area').then(response => response.json()).then(data =>
        weatherAreaTable.tBodies[0].innerHTML = data.items.map(area => `<tr><td>${area.name}</td><td>${area.code ?? ''}</td>
            <td>${area.tideCode ?? ''}</td><td>${area.location ?? ''}</td><td>${area.remark ?? ''}</td>
            <td><button class="btn btn-sm btn-outline-primary" data-id="${area.id}">${weatherAreaTable.dataset.editText}</button></td></tr>`).join(''));
}

function openWeatherAreaModal(url) {
    fetch(url).then(response => response.text()).then(html => {
        weatherAreaModalElement.querySelector('.modal-content').innerHTML = html;
        weatherAreaModalElement.querySelector('form').onsubmit = event => {
            event.preventDefault();
            fetch(url, { method: 'POST', body: new FormData(event.target) }).then(response => {
                if (response.status === 204) {
                    weatherAreaModal.hide();
                    loadWeatherAreas();
                }
            });
        };
        weatherAreaModal.show();
    });
}

document.getElementById('weather-area-new').onclick = () => openWeatherAreaModal('/Weather/Areas/WeatherArea/CreateModal');
weatherAreaTable.onclick = event => event.target.dataset.id && openWeatherAreaModal('/Weather/Areas/WeatherArea/EditModal?id=' + event.target.dataset.id);
loadWeatherAreas();
